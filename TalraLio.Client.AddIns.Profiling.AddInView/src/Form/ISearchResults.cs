/*
 * Read-only result of a data value search: the values returned plus a TotalCount.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System.Collections.Generic;

    public interface ISearchResults
    {
        IEnumerable<IDataValue> DataValues { get; }

        int TotalCount { get; }
    }
}
