/*
 * Lets the add-in side data provider be used through the data provider contract. Each call goes to
 * the wrapped view. Results are wrapped in contract adapters on the way out, and arguments in
 * contract-to-view adapters on the way in. Forms and tasks become new adapter objects on each
 * call, data value lists are copied element by element, and setting and validation calls pass
 * plain values straight through.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter;
using TalraLio.Client.AddIns.Profiling.AddInView;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class ProfilingDataProviderViewToContractAdapter : ContractBase, Contract.IProfilingDataProviderContract
    {
        private readonly IProfilingDataProvider _view;

        public ProfilingDataProviderViewToContractAdapter(IProfilingDataProvider view)
        {
            _view = view;
        }

        public Contract.Task.ITaskContract Task
        {
            // A new task adapter is built on every read, so two reads give distinct contract
            // objects.
            get { return new TaskViewToContractAdapter(_view.Task); }
        }

        public IFormContract GetFormDefinition(Guid id)
        {
            return new FormViewToContractAdapter(_view.GetFormDefinition(id));
        }

        public IFormContract GetFormDefinitionByInstance(Guid id)
        {
            return new FormViewToContractAdapter(_view.GetFormDefinitionByInstance(id));
        }

        public IListContract<Contract.DataValue.IDataValueContract> GetDataValues(Guid sourceId)
        {
            // Enumerated once by the loop; an empty result yields an empty contract list.
            var dataValues = _view.GetDataValues(sourceId);

            var contractValues = new List<Contract.DataValue.IDataValueContract>();

            foreach (var dataValue in dataValues)
            {
                contractValues.Add(new DataValueViewToContractAdapter(dataValue));
            }

            return CollectionAdapters.ToIListContract(contractValues);
        }

        public ISearchResultsContract GetDataValues(Guid sourceId, ISearchConditionContract searchCondition)
        {

            // The incoming condition is wrapped as a view for the add-in, and the view's results
            // are wrapped back as a contract.
            return new SearchResultsViewToContractAdapter(
                _view.GetDataValues(sourceId, new SearchConditionContractToViewAdapter(searchCondition)));
        }

        public void SetDataValues(IListContract<Contract.DataValue.IDataValueContract> values)
        {
            // Each contract value is wrapped as a view, then cast to the view interface so the
            // list type matches the view's SetDataValues parameter.
            var data = CollectionAdapters.ToIList(values).Select(val => new DataValueContractToViewAdapter(val))
                .Cast<AddInView.Form.IDataValue>().ToList();

            _view.SetDataValues(data);
        }

        public string GetSetting(string key)
        {
            return _view.GetSetting(key);
        }

        public bool ValidateValue(Guid sourceId, string value)
        {
            return _view.ValidateValue(sourceId, value);
        }

        public bool ValidateValueForParent(Guid sourceId, string value, string parentValue)
        {
            return _view.ValidateValueForParent(sourceId, value, parentValue);
        }
    }
}
