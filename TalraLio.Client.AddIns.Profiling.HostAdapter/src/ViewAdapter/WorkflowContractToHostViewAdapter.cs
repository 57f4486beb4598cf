/*
 * Exposes a workflow contract as a host IWorkflow, where each of the six properties reads straight
 * from the wrapped contract on every access. Nothing is cached, and no ContractHandle is held
 * here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using TalraLio.Client.AddIns.Profiling.HostView.Task;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class WorkflowContractToHostViewAdapter : IWorkflow
    {
        /// <summary>
        /// The constructor sets this once and every getter reads it; a null workflow only fails
        /// when a property is first read.
        /// </summary>
        private readonly IWorkflowContract _workflow;

        public WorkflowContractToHostViewAdapter(IWorkflowContract workflow)
        {
            _workflow = workflow;
        }

        public Guid Id
        {
            get { return _workflow.Id; }
        }

        public string Caption
        {
            get { return _workflow.Caption; }
        }

        public string Description
        {
            get { return _workflow.Description; }
        }

        public string Name
        {
            get { return _workflow.Name; }
        }

        public Guid IconId
        {
            get { return _workflow.IconId; }
        }

        public int SortOrder
        {
            get { return _workflow.SortOrder; }
        }
    }
}
