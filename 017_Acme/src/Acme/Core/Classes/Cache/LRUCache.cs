/*
 * Holds at most Capacity key-value pairs and evicts the least recently used one when a new key
 * arrives. A dictionary finds an entry by key, and a linked list orders the same entry objects
 * from most to least recently used. Each entry keeps its own list node, so it can be moved to the
 * front without a search. Get, Put and Remove all go through GetInfo, which promotes any entry it
 * finds. Both events fire after every Get and Put, on hits and misses alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Core.Interfaces;
using Windows.Foundation;

namespace Acme.Core.Classes.Cache
{
    public class LRUCache<TKey, TValue> : ICache<TKey, TValue>
    {
        private readonly Dictionary<TKey, LRUCacheInfo<TKey, TValue>> infoDict;
        /// <summary>
        /// The front holds the most recently used entry; the back holds the next one to be evicted.
        /// </summary>
        private readonly LinkedList<LRUCacheInfo<TKey, TValue>> infoList = new LinkedList<LRUCacheInfo<TKey, TValue>>();
        public event TypedEventHandler<ICache<TKey, TValue>, (TKey key, TValue value)> GetExecuted;
        public event TypedEventHandler<ICache<TKey, TValue>, (TKey key, TValue value)> PutExecuted;

        public LRUCache(int capacity = 30)
        {
            // A capacity of zero or less is rejected, so a full cache always has a last node to
            // evict.
            ArgumentOutOfRangeException.ThrowIfLessThan(capacity, 1, nameof(capacity));

            Capacity = capacity;
            infoDict = new Dictionary<TKey, LRUCacheInfo<TKey, TValue>>(Capacity);
        }

        public int Capacity { get; private set; }

        public bool Get(TKey key, out TValue value)
        {
            bool retVal = GetInfo(key, out LRUCacheInfo<TKey, TValue> info);
            if (retVal)
            {
                value = info.Value;
            }
            else
            {
                // A miss still raises GetExecuted, with the default value.
                value = default(TValue);
            }
            GetExecuted?.Invoke(this, (key, value));
            return retVal;
        }

        public void Put(TKey key, TValue value)
        {
            // Existing key, replace the value
            if (GetInfo(key, out LRUCacheInfo<TKey, TValue> info))
            {
                // GetInfo has already moved this entry to the front, so updating a value also
                // counts as a use.
                info.Value = value;
            }
            // New key
            else
            {
                // Remove last when capacity reached
                if (infoList.Count == Capacity)
                {
                    // Example with capacity 2: after Put A, Put B and Get A, the list is A, B, so
                    // Put C evicts B and leaves C, A.
                    LinkedListNode<LRUCacheInfo<TKey, TValue>> node = infoList.Last;
                    infoList.Remove(node);
                    infoDict.Remove(node.Value.Key);
                }

                info = new LRUCacheInfo<TKey, TValue>()
                {
                    Key = key,
                    Value = value
                };                
                LinkedListNode<LRUCacheInfo<TKey, TValue>> addedNode = infoList.AddFirst(info);
                info.Node = addedNode;
                
                infoDict.Add(key, info);
            }

            PutExecuted?.Invoke(this, (key, value));
        }

        private bool GetInfo(TKey key, out LRUCacheInfo<TKey, TValue> value)
        {
            // First check for key existance
            if (infoDict.TryGetValue(key, out LRUCacheInfo<TKey, TValue> info))
            {
                value = info;
                MoveInfoToTop(info);
                return true;
            }
            else
            {
                value = null;
                return false;
            }
        }

        private void MoveInfoToTop(LRUCacheInfo<TKey, TValue> info)
        {
            // LinkedListNode will automatically unlink and reposition to the top
            infoList.Remove(info.Node);
            // Storing the new node in info.Node lets the next promotion unlink it directly.
            LinkedListNode<LRUCacheInfo<TKey, TValue>> addedNode = infoList.AddFirst(info);
            info.Node = addedNode;
        }

        public void Clear()
        {
            // Clear both List and Dictionary
            infoList.Clear();
            infoDict.Clear();
        }

        /// <summary>
        /// Keys and Values are snapshots in list order, most recently used first.
        /// </summary>
        public TKey[] Keys => infoList.Select(e => e.Key).ToArray();
        public TValue[] Values => infoList.Select(e => e.Value).ToArray();

        // Return the cache as Key-Value pair list
        public List<(TKey Key, TValue Value)> KeyValueList
        {
            get
            {
                return infoList
                    .Select(info => (info.Key, info.Value))
                    .ToList();
            }
        }

        public void Remove(TKey key)
        {
            if (GetInfo(key, out LRUCacheInfo<TKey, TValue> _))
            {
                infoDict.Remove(key);
                // GetInfo has just moved the found entry to the front, so RemoveFirst removes
                // exactly that entry; an absent key changes nothing.
                infoList.RemoveFirst();
            }
        }

        public void InitializeFrom(IEnumerable<(TKey, TValue)> priorityList)
        {
            Clear();
            // Putting in reverse leaves the first item at the front. If there are more items than
            // Capacity, the later ones are evicted, and a repeated key keeps the value from its
            // earlier position.
            foreach ((TKey key, TValue value) in priorityList.Reverse())
            {
                Put(key, value);
            }
        }
    }

    // Wrapper object for cache info and addition info for LRU cache
    // Support cases like using older TValue (info.Value) with new TKey
    // Essentially use as TKey into LRUDict
    internal class LRUCacheInfo<TKey, TValue>
    {
        public TValue Value { get; internal set; }
        /// <summary>
        /// Lets MoveInfoToTop unlink the entry from the list without walking it.
        /// </summary>
        public LinkedListNode<LRUCacheInfo<TKey, TValue>> Node { get; internal set; }
        public TKey Key { get; internal set; }
    }

    public class LRUSimpleCache<TKey> : LRUCache<TKey, TKey>, ISimpleCache<TKey>
    {
        // Calling base CTOR with a Value specified
        public LRUSimpleCache() : base() { } 

        // Note - can't use base.Get as the method overload for simple cache has only key
        public bool Get(TKey key)
        {
            // Still promotes the key on a hit and raises GetExecuted either way; the found value
            // is discarded.
            return Get(key, out TKey _);
        }

        public void Put(TKey key)
        {
            Put(key, key);
        }
    }
}
