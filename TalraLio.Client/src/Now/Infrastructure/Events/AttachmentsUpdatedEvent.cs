using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published when the open task's attachments changed.
    /// </summary>
    public class AttachmentsUpdatedEvent : PubSubEvent<AttachmentsUpdatedEventArgs>
    {
    }
}
