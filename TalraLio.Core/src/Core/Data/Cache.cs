/*
 * Wraps a ConcurrentDictionary as a keyed cache that several threads can share, with each
 * operation a single atomic dictionary call and lookups of absent keys returning null instead of
 * throwing.
 */
using System.Collections.Concurrent;

namespace TalraLio.Core.Data
{
    public class Cache<TKey, T> : ICache<TKey, T>
        where T : class
    {
        ConcurrentDictionary<TKey, T> _cache;

        public Cache()
        {
            _cache = new ConcurrentDictionary<TKey, T>();
        }

        #region ICache Members
        /// <summary>
        /// Returns false and keeps the existing entry when the key is already present.
        /// </summary>
        public bool Add(TKey key, T item)
        {
            return _cache.TryAdd(key, item);
        }

        public bool Remove(TKey key)
        {
            T item;
            return _cache.TryRemove(key, out item);
        }

        public void Clear()
        {
            _cache.Clear();
        }

        public T Get(TKey key)
        {
            T item;
            if (_cache.TryGetValue(key, out item))
            {
                return item;
            }
            else
                return null;
        }
        #endregion
    }
}
