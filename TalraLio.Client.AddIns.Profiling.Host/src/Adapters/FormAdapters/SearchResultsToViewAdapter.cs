/*
 * Presents a page of data-value search results to the add-in. Each read of DataValues wraps the
 * model items in DataValueViewModelToViewAdapter, and TotalCount is read from the wrapped results.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.API.Model;
using TalraLio.Client.AddIns.Profiling.Host.Adapters;
using TalraLio.Client.AddIns.Profiling.HostView.Form;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.FormAdapters
{
    [ExcludeFromCodeCoverage]
    public class SearchResultsToViewAdapter : ISearchResultsView
    {
        private readonly SearchResults<DataValue> _searchResults;

        public SearchResultsToViewAdapter(SearchResults<DataValue> searchResults)
        {
            _searchResults = searchResults;
        }

        public IEnumerable<IDataValueView> DataValues
        {
            // Select is lazy, so each enumeration of this property walks the current Results again
            // and builds new adapter objects; two enumerations do not yield the same instances.
            get { return _searchResults.Results.Select(x => new DataValueViewModelToViewAdapter(x)); }
        }

        public int TotalCount
        {
            get { return _searchResults.TotalCount; }
        }
    }
}
