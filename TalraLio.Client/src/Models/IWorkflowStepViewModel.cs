using System.Collections.Generic;

namespace TalraLio.Client.Models
{
    /// <summary>
    /// The workflow step a task stands at.
    /// </summary>
    public interface IWorkflowStepViewModel
    {
        /// <summary>
        /// The states the task can move to from this step.
        /// </summary>
        IEnumerable<IWorkflowStateViewModel> AvailableStates { get; }
    }
}
