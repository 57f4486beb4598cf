/*
 * Presents the data provider contract as an IProfilingDataProvider view. Task is created once and
 * cached. Form definitions and search results are wrapped in new adapters on every call. Data
 * values are copied eagerly into a host-side list when read, and are wrapped one by one into
 * contracts when written back. Setting lookups and validation calls pass straight through.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter;
using TalraLio.Client.AddIns.Profiling.AddInView;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class ProfilingDataProviderContractToViewAdapter : IProfilingDataProvider
    {
        private readonly IProfilingDataProviderContract _contract;
        private ITask _task;
        private readonly ContractHandle _handle;

        public ProfilingDataProviderContractToViewAdapter(IProfilingDataProviderContract contract)
        {
            _contract = contract;
            _handle = new ContractHandle(contract);
        }

        /// <summary>
        /// The first read creates the task adapter and stores it in _task, and later reads return
        /// the same instance without calling _contract.Task again.
        /// </summary>
        public ITask Task => _task ?? ( _task = new TaskContractToViewAdapter(_contract.Task));
        /// <summary>
        /// Each call fetches the definition again and returns a new adapter, so two calls with the
        /// same id give distinct objects.
        /// </summary>
        public IForm GetFormDefinition(Guid id) => new FormContractToViewAdapter(_contract.GetFormDefinition(id));
        public IForm GetFormDefinitionByInstance(Guid id) => new FormContractToViewAdapter(_contract.GetFormDefinitionByInstance(id));
        public IEnumerable<IDataValue> GetDataValues(Guid sourceId)
        {
            // The contract list is walked once here and every element is wrapped into a new List.
            // The result does not change if the contract's list changes later, and an empty
            // contract list gives an empty list.
            IList<IDataValueContract> dv = CollectionAdapters.ToIList(_contract.GetDataValues(sourceId));
            List<IDataValue> v = new List<IDataValue>();

            foreach (IDataValueContract item in dv)
            {
                v.Add(new DataValueContractToViewAdapter(item));
            }
            return v;
        }

        public ISearchResults GetDataValues(Guid sourceId, SearchCondition searchCondition) => new SearchResultsContractToViewAdapter(_contract.GetDataValues(sourceId, new SearchConditionViewToContractAdapter(searchCondition)));
        /// <summary>
        /// Each view value is wrapped in a DataValueViewToContractAdapter, cast to the contract
        /// interface and materialised before being turned into a list contract. If values is null,
        /// Select throws ArgumentNullException before the contract is called.
        /// </summary>
        public void SetDataValues(IEnumerable<IDataValue> values) => _contract.SetDataValues(CollectionAdapters.ToIListContract<IDataValueContract>(values.Select(val => new DataValueViewToContractAdapter(val)).Cast<IDataValueContract>().ToList().ToList()));
        public string GetSetting(string key) => _contract.GetSetting(key);
        public bool ValidateValue(Guid sourceId, string value) => _contract.ValidateValue(sourceId, value);
        public bool ValidateValueForParent(Guid sourceId, string value, string parentValue) => _contract.ValidateValueForParent(sourceId, value, parentValue);
    }
}
