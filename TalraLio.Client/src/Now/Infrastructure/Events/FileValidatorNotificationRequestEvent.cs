using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published by the attachment checks to tell the user something.
    /// </summary>
    public class FileValidatorNotificationRequestEvent : PubSubEvent<DetailedNotification>
    {
    }
}
