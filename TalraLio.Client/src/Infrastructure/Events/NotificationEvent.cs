using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Published to show a message to the user.
    /// </summary>
    public class NotificationEvent : PubSubEvent<INotification>
    {
    }
}
