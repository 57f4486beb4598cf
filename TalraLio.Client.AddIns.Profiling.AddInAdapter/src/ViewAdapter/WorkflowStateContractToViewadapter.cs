/*
 * Presents a workflow state contract as a read-only workflow state view. Id, name, caption and
 * order are read from the contract on each access, while the status is wrapped on its first read
 * and the same wrapper is returned afterwards.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class WorkflowStateContractToViewadapter : IWorkflowState
    {
        private readonly IWorkflowStateContract _workflowState;
        /// <summary>
        /// Stays null until Status is first read.
        /// </summary>
        private IStatus _status;

        public WorkflowStateContractToViewadapter(IWorkflowStateContract workflowState)
        {
            _workflowState = workflowState;
        }

        public Guid Id
        {
            get { return _workflowState.Id; }
        }

        public string Name
        {
            get { return _workflowState.Name; }
        }

        public string Caption
        {
            get { return _workflowState.Caption; }

        }

        public int Order
        {
            get { return _workflowState.Order; }

        }

        public IStatus Status
        {
            // If the contract's Status changes after the first read, this property keeps returning
            // the wrapper made from the earlier value.
            get { return _status ?? (_status = new StatusContractToViewPriority(_workflowState.Status)); }

        }
    }
}
