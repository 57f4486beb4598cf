// Stand-in for the client application's DeadlineStateViewModelBuilder: builds deadline state view
// models; no caller in this code uses it.
namespace TalraLio.Client.Forms.Factory.Deadline
{
    public class DeadlineStateViewModelBuilder : IDeadlineStateViewModelBuilder
    {
    }
}
