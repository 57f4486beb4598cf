// Stand-in for the client application's DeadlineInformationViewModel: the deadline a task is
// working to, on the workflow state it belongs to.
namespace TalraLio.Client.Models.Deadline
{
    public class DeadlineInformationViewModel : IDeadlineInformationViewModel
    {
        public DeadlineInformationViewModel(IWorkflowStateViewModel deadlineState)
        {
            DeadlineState = deadlineState;
        }

        public IWorkflowStateViewModel DeadlineState { get; }
    }
}
