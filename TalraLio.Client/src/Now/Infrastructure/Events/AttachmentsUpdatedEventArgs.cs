namespace TalraLio.Now.Infrastructure.Events
{
    public class AttachmentsUpdatedEventArgs
    {
        /// <summary>
        /// True for the first load of the attachments, which is no change by the user.
        /// </summary>
        public bool InitialUpdate { get; set; }
    }
}
