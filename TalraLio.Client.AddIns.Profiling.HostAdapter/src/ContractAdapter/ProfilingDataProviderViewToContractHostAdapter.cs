/*
 * Offers the host's profiling data provider to add-ins through the provider contract. Calls from
 * the add-in side are forwarded to the host view. Results are wrapped in contract adapters on the
 * way out, and contract arguments are wrapped in view adapters on the way in. Form definitions and
 * data values are copied into snapshot adapters, while the task is wrapped anew on every read.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter;
using TalraLio.Client.AddIns.Profiling.HostView;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter
{
    [HostAdapter]
    [ExcludeFromCodeCoverage]
    public class ProfilingDataProviderViewToContractHostAdapter : ContractBase, IProfilingDataProviderContract
    {
        private readonly IProfilingDataProviderHostView _view;

        public ProfilingDataProviderViewToContractHostAdapter(IProfilingDataProviderHostView view)
        {
            _view = view;
        }

        public ITaskContract Task
        {
            // A new adapter is built on each read of Task, so two reads return different contract
            // objects.
            get { return new TaskViewToContractHostAdapter(_view.Task); }
        }

        public IFormContract GetFormDefinition(Guid id)
        {
            // The whole form tree is copied while this adapter is constructed, so the returned
            // contract does not follow later changes to the definition. Both form lookups share
            // this behaviour.
            return new FormViewToContractHostAdapter(_view.GetFormDefinition(id));
        }

        public IFormContract GetFormDefinitionByInstance(Guid id)
        {
            return new FormViewToContractHostAdapter(_view.GetFormDefinitionByInstance(id));
        }

        public IListContract<IDataValueContract> GetDataValues(Guid sourceId)
        {
            var dataValues = _view.GetDataValues(sourceId);

            var list = new List<IDataValueContract>();
            // Each value becomes a snapshot adapter, in the view's order. An empty result gives an
            // empty list contract, and a null result from the view makes the foreach throw.
            foreach (var dataValue in dataValues)
            {
                list.Add(new DataValueViewToContractHostAdapter(dataValue));
            }

            return CollectionAdapters.ToIListContract<IDataValueContract>(list);
        }

        public string GetSetting(string key)
        {
            return _view.GetSetting(key);
        }

        public void SetDataValues(IListContract<IDataValueContract> values)
        {
            _view.SetDataValues(CollectionAdapters.ToIList(values));
        }

        public ISearchResultsContract GetDataValues(Guid sourceId, ISearchConditionContract searchCondition)
        {
            // Search overload: the condition contract is wrapped so the view can read it, and the
            // view's results are copied into a results adapter.
            return new SearchResultsViewToContractHostAdapter(_view.GetDataValues(sourceId, new SearchConditionContractToHostViewAdapter(searchCondition)));
        }

        /// <summary>
        /// Validation is answered entirely by the host view; this adapter adds no checks of its
        /// own.
        /// </summary>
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
