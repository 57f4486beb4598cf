/*
 * Keyed cache of reference-type items with add, remove, get and clear.
 */
namespace TalraLio.Core.Data
{
    public interface ICache<TKey, T>
        where T : class
    {
        bool Add(TKey key, T item);
        bool Remove(TKey key);
        T Get(TKey key);
        void Clear();
    }
}
