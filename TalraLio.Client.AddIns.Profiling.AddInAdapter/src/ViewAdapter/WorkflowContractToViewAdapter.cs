/*
 * Presents a workflow contract as an IWorkflow view. Every property forwards to the stored
 * contract on each read, covering identifier, caption, description, name, icon identifier and sort
 * order. Nothing is copied at construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class WorkflowContractToViewAdapter : IWorkflow
    {
        private IWorkflowContract _workflow;

        public WorkflowContractToViewAdapter(IWorkflowContract workflow)
        {
            _workflow = workflow;
        }

        public Guid Id { get { return  _workflow.Id; } }
        public string Caption { get { return  _workflow.Caption; } }
        public string Description { get { return  _workflow.Description; } }
        public string Name { get { return  _workflow.Name; } }
        public Guid IconId { get { return  _workflow.IconId; } }
        public int SortOrder { get { return  _workflow.SortOrder; } }
    }
}
