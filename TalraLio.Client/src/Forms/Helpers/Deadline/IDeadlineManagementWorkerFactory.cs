namespace TalraLio.Client.Forms.Helpers.Deadline
{
    /// <summary>
    /// Makes the deadline worker of a page from the page's fields.
    /// </summary>
    public interface IDeadlineManagementWorkerFactory
    {
        IDeadlineManagementWorker Create(FormFieldRegistry formFieldRegistry);
    }
}
