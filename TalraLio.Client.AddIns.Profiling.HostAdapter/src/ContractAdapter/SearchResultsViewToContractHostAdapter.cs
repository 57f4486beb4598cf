/*
 * Packages a host page of search results as a contract. The data values are copied into snapshot
 * adapters once, in the constructor. TotalCount reads through to the view on each access and is
 * not derived from the number of items in DataValues.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using TalraLio.Client.AddIns.Profiling.HostView.Form;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter
{
    [HostAdapter]
    [ExcludeFromCodeCoverage]
    public class SearchResultsViewToContractHostAdapter : ContractBase, ISearchResultsContract
    {
        private readonly ISearchResultsView _view;

        public SearchResultsViewToContractHostAdapter(ISearchResultsView view)
        {
            _view = view;

            // The list keeps the view's order, and an empty DataValues gives an empty list
            // contract. A null DataValues makes the foreach throw.
            List<IDataValueContract> dataValues = new List<IDataValueContract>();
            foreach (IDataValueView dataValue in view.DataValues)
            {
                dataValues.Add(new DataValueViewToContractHostAdapter(dataValue));
            }

            DataValues = CollectionAdapters.ToIListContract<IDataValueContract>(dataValues);
        }

        public IListContract<IDataValueContract> DataValues { get; }

        public int TotalCount
        {
            get { return _view.TotalCount; }
        }
    }
}
