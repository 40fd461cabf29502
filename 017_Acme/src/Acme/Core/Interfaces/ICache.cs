/*
 * Defines a bounded key-value cache with lookup, insert, removal and clearing, plus events raised
 * after each Get and Put that carry the key and value involved.
 */
using Windows.Foundation;

namespace Acme.Core.Interfaces
{
    public interface ICache<TKey, TValue>
    {
        int Capacity { get; }
        bool Get(TKey key, out TValue value);
        void Put(TKey key, TValue value);

        TKey[] Keys { get; }

        TValue[] Values { get; }

        void Clear();
        void Remove(TKey id);

        event TypedEventHandler<ICache<TKey, TValue>, (TKey key, TValue value)> GetExecuted;
        event TypedEventHandler<ICache<TKey, TValue>, (TKey key, TValue value)> PutExecuted;
    }
}
