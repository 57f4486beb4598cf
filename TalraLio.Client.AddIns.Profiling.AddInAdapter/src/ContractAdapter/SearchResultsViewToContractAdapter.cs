/*
 * Wraps search results for the host. The data values are copied once, at construction, into a
 * contract list of data value adapters, while TotalCount is read from the view on each access. The
 * list therefore keeps the values present at construction even if the view's list changes later.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class SearchResultsViewToContractAdapter : ContractBase, ISearchResultsContract
    {
        private readonly ISearchResults _view;

        public SearchResultsViewToContractAdapter(ISearchResults searchResults)
        {
            _view = searchResults;

            var values=new System.Collections.Generic.List<Contract.DataValue.IDataValueContract>();

            foreach (var dataValue in searchResults.DataValues)
            {
                values.Add(new DataValueViewToContractAdapter(dataValue));
            }

            DataValues = CollectionAdapters.ToIListContract(values);
        }

        public IListContract<Contract.DataValue.IDataValueContract> DataValues { get; }

        public int TotalCount
        {
            get { return _view.TotalCount; }
        }
    }
}
