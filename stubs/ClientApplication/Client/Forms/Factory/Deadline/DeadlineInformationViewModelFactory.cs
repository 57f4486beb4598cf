// Stand-in for the client application's DeadlineInformationViewModelFactory: makes deadline
// information view models; no caller in this code uses it.
namespace TalraLio.Client.Forms.Factory.Deadline
{
    public class DeadlineInformationViewModelFactory : IDeadlineInformationViewModelFactory
    {
    }
}
