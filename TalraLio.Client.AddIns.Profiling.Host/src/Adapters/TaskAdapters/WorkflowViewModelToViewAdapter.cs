/*
 * Exposes a workflow view model through the add-in's IWorkflow interface as read-only properties
 * that forward each read to the wrapped view model.
 */
using System;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using TalraLio.Client.Models;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.TaskAdapters
{
    public class WorkflowViewModelToViewAdapter : IWorkflow
    {
        private readonly IWorkflowViewModel _workflowViewModel;

        public WorkflowViewModelToViewAdapter(IWorkflowViewModel workflowViewModel)
        {
            _workflowViewModel = workflowViewModel;
        }

        public Guid Id => _workflowViewModel.Id;
        public string Caption => _workflowViewModel.Caption;
        public string Description => _workflowViewModel.Description;
        public string Name => _workflowViewModel.Name;
        public Guid IconId => _workflowViewModel.IconId;
        public int SortOrder => _workflowViewModel.SortOrder;
    }
}
