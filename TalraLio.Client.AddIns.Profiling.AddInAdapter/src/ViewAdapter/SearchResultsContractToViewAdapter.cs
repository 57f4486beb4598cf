/*
 * Wraps a search results contract as an ISearchResults view. The data values are copied eagerly
 * into a list at construction, but TotalCount is read from the contract on each access. The handle
 * keeps that contract alive for those later reads.
 */
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class SearchResultsContractToViewAdapter : ISearchResults
    {
        private readonly ISearchResultsContract _contract;
        private readonly ContractHandle _handle;

        private readonly List<IDataValue> _dataValues;

        public SearchResultsContractToViewAdapter(ISearchResultsContract contract)
        {
            _contract = contract;
            _handle = new ContractHandle(contract);

            _dataValues = new List<IDataValue>();

            // Each item is wrapped in a DataValueContractToViewAdapter once. DataValues then
            // returns this same list on every read instead of reconverting.
            foreach (var item in CollectionAdapters.ToIList(contract.DataValues))
            {
                _dataValues.Add(new DataValueContractToViewAdapter(item));
            }
        }

        public IEnumerable<IDataValue> DataValues => _dataValues;
        public int TotalCount => _contract.TotalCount;
    }
}
