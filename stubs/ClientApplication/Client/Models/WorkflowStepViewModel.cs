// Stand-in for the client application's WorkflowStepViewModel: the workflow step a task stands at,
// with the states it can move to.
using System.Collections.Generic;

namespace TalraLio.Client.Models
{
    public class WorkflowStepViewModel : IWorkflowStepViewModel
    {
        public WorkflowStepViewModel(IEnumerable<IWorkflowStateViewModel> availableStates)
        {
            AvailableStates = availableStates;
        }

        public IEnumerable<IWorkflowStateViewModel> AvailableStates { get; }
    }
}
