// Stand-in for the client application's WorkflowStateViewModel: a workflow state as a task shows
// it, made from the task status it stands for.
using System;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Models
{
    public class WorkflowStateViewModel : IWorkflowStateViewModel
    {
        /// <summary>
        /// The order is the state's place among its step's states, -1 for a state that is not one
        /// of them.
        /// </summary>
        public WorkflowStateViewModel(Status status, int order)
        {
            Status = status;
            Order = order;
        }

        public Guid Id => Status.Id;

        public string Name => Status.DisplayName;

        public string Caption => Status.DisplayName;

        public int Order { get; }

        public Status Status { get; }
    }
}
