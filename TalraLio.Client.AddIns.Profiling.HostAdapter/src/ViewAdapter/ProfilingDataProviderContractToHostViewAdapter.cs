/*
 * Adapts the host data-provider contract and its search types to host views. Form and task lookups
 * wrap each returned contract in a new adapter on every call, while the plain data value lookup
 * copies its results eagerly into a list. Searches wrap the host's condition as a contract on the
 * way in and the results contract on the way out. Setting values goes the other way: contracts
 * supplied by the caller are bundled into a list contract.
 */
using System;
using System.AddIn;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.Contract;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter;
using TalraLio.Client.AddIns.Profiling.HostView;
using TalraLio.Client.AddIns.Profiling.HostView.Form;
using TalraLio.Client.AddIns.Profiling.HostView.Task;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    [HostAdapter]
    public class ProfilingDataProviderContractToHostViewAdapter : IProfilingDataProviderHostView
    {
        private readonly IProfilingDataProviderContract _contract;
        private ContractHandle _handle;

        public ProfilingDataProviderContractToHostViewAdapter(IProfilingDataProviderContract contract)
        {
            _contract = contract;
            _handle = new ContractHandle(contract);
        }

        public ITaskHostView Task
        {
            // A new task adapter is built on every read, so two reads give distinct objects over
            // the same contract.
            get { return new TaskContractToHostViewAdapter(_contract.Task); }
        }

        public IFormHostView GetFormDefinition(Guid id)
        {
            // Returns a fresh form adapter, as GetFormDefinitionByInstance below also does; its
            // pages and deeper children are built lazily when enumerated.
            return new FormContractToHostViewAdapter(_contract.GetFormDefinition(id));
        }

        public IFormHostView GetFormDefinitionByInstance(Guid id)
        {
            return new FormContractToHostViewAdapter(_contract.GetFormDefinitionByInstance(id));
        }

        public IEnumerable<IDataValueView> GetDataValues(Guid sourceId)
        {
            // ToList forces every data value adapter to be created now, so the returned list is
            // fixed and enumerating it again does not go back to the contract.
            return
                CollectionAdapters.ToIList(_contract.GetDataValues(sourceId))
                    .Select(dataVal => new DataValueContractToHostViewAdapter(dataVal))
                    .Cast<IDataValueView>().ToList();
        }

        public ISearchResultsView GetDataValues(Guid sourceId, ISearchConditionView searchCondition)
        {
            // The condition view is wrapped as a contract for the call, and the returned contract
            // becomes a results view holding the matched data values and a TotalCount.
            return
                new SearchResultsContractToHostViewAdapter(
                    _contract.GetDataValues(sourceId, new SearchConditionViewToContractHostAdapter(searchCondition)));
        }

        /// <summary>
        /// The values are already contracts, so they are passed on as a list contract.
        /// </summary>
        public void SetDataValues(IEnumerable<IDataValueContract> values)
        {
            // ToList copies the sequence once so the list contract wraps a fixed snapshot; a null
            // sequence makes ToList throw ArgumentNullException here.
            _contract.SetDataValues(
                CollectionAdapters.ToIListContract(
                    values.ToList()));
        }

        public string GetSetting(string key)
        {
            return _contract.GetSetting(key);
        }

        public bool ValidateValue(Guid sourceId, string value)
        {
            return _contract.ValidateValue(sourceId, value);
        }

        public bool ValidateValueForParent(Guid sourceId, string value, string parentValue)
        {
            return _contract.ValidateValueForParent(sourceId, value, parentValue);
        }
    }

    /// <summary>
    /// Reads each search field from the contract on every access, while the ContractHandle keeps
    /// that contract alive.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [HostAdapter]
    public class SearchConditionContractToHostViewAdapter : ISearchConditionView
    {
        private readonly ISearchConditionContract _contract;
        private ContractHandle _handle;

        public SearchConditionContractToHostViewAdapter(ISearchConditionContract contract)
        {
            _contract = contract;
            _handle = new ContractHandle(contract);
        }

        public int PageNumber
        {
            get { return _contract.PageNumber; }
        }

        public int PageSize
        {
            get { return _contract.PageSize; }
        }

        public string SearchTerm
        {
            get { return _contract.SearchTerm; }
        }

        public string FilterTerm
        {
            get { return _contract.FilterTerm; }
        }
    }


    [ExcludeFromCodeCoverage]
    [HostAdapter]
    public class SearchResultsContractToHostViewAdapter : ISearchResultsView
    {
        private readonly ISearchResultsContract _contract;
        private ContractHandle _handle;
        /// <summary>
        /// This list is filled once in the constructor, so DataValues returns the same adapter
        /// objects each time, while TotalCount is still read from the contract on each access.
        /// </summary>
        private readonly List<IDataValueView> _dataValues;

        public SearchResultsContractToHostViewAdapter(ISearchResultsContract contract)
        {
            _contract = contract;
            _handle = new ContractHandle(contract);

            _dataValues = new List<IDataValueView>();
            foreach (var v in CollectionAdapters.ToIList(contract.DataValues))
            {
                _dataValues.Add(new DataValueContractToHostViewAdapter(v));
            }
        }

        public IEnumerable<IDataValueView> DataValues
        {
            get { return _dataValues; }
        }

        public int TotalCount
        {
            get { return _contract.TotalCount; }
        }
    }
}
