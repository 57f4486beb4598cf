namespace TalraLio.Client.Models.Deadline
{
    /// <summary>
    /// The deadline a task is working to.
    /// </summary>
    public interface IDeadlineInformationViewModel
    {
        /// <summary>
        /// The workflow state the task's current deadline belongs to.
        /// </summary>
        IWorkflowStateViewModel DeadlineState { get; }
    }
}
