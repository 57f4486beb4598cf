// Stand-in for the client application's DeadlineManagementWorkerFactory: makes a deadline worker
// over a page's fields.
namespace TalraLio.Client.Forms.Helpers.Deadline
{
    public class DeadlineManagementWorkerFactory : IDeadlineManagementWorkerFactory
    {
        public IDeadlineManagementWorker Create(FormFieldRegistry formFieldRegistry)
        {
            return new DeadlineManagementWorker(formFieldRegistry);
        }
    }
}
