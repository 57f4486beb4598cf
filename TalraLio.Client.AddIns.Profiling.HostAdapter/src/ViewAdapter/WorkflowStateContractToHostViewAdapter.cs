/*
 * Turns a workflow state contract into the host's workflow state view. Scalar properties are
 * forwarded, and the nested status is adapted on first use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using TalraLio.Client.AddIns.Profiling.HostView.Task;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class WorkflowStateContractToHostViewAdapter : IWorkflowState
    {
        private readonly IWorkflowStateContract _state;
        private IStatus _status;

        public WorkflowStateContractToHostViewAdapter(IWorkflowStateContract state)
        {
            _state = state;
        }

        public Guid Id => _state.Id;

        public string Name => _state.Name;

        public string Caption => _state.Caption;

        public int Order => _state.Order;

        public IStatus Status
        {
            get
            {
                // The status adapter is created on the first read and kept in _status. Later reads
                // return that same object, which still reads through to the status contract taken
                // at that first read.
                return _status ?? (_status = new StatusContractToHostViewAdapter(_state.Status));
            }
        }
    }
}
