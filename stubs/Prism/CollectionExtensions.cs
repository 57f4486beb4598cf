// Stands in for Prism 5's Microsoft.Practices.Prism.CollectionExtensions.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds the items to the collection, in order.
        /// </summary>
        public static ICollection<T> AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }

            foreach (var item in items ?? throw new ArgumentNullException(nameof(items)))
            {
                collection.Add(item);
            }

            return collection;
        }
    }
}
