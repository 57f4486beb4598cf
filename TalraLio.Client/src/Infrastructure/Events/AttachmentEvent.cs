using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Published to attach files to the open task.
    /// </summary>
    public class AttachmentEvent : PubSubEvent<AttachmentEventArgs>
    {
    }
}
