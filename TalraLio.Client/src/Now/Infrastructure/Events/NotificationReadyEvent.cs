using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published once the task window can show the notifications sent to it.
    /// </summary>
    public class NotificationReadyEvent : PubSubEvent<bool>
    {
    }
}
