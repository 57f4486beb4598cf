/*
 * Generic create, retrieve, update and delete store for items looked up by a contravariant key
 * type.
 */
using System.Collections.Generic;

namespace TalraLio.Core.Data
{
    public interface IRepository<TItem, in TKey>
    {
        TItem Create(TItem item);

        bool Delete(TItem item);

        TItem Update(TItem item);

        TItem Retrieve(TKey identifier);

        IList<TItem> RetrieveAll();
    }
}
