/*
 * Declares a bounded cache of bare keys, with no separate values.
 */
namespace Acme.Core.Interfaces
{
    public interface ISimpleCache<TKey>
    {
        int Capacity { get; }
        bool Get(TKey key);
        void Put(TKey key);
        void Clear();
    }
}
