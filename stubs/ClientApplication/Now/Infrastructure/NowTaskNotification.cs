// Stand-in for the client application's NowTaskNotification: shows Now task notifications through
// the notification service unless they are off.
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Now.Infrastructure
{
    public class NowTaskNotification : INowTaskNotification
    {
        private readonly INotificationService _notificationService;

        public NowTaskNotification(INotificationService notificationService)
        {
            _notificationService = notificationService;
        }

        public bool NotificationsOff { get; set; }

        public void RaiseNotification(NotificationType type, string title, string text)
        {
            if (!NotificationsOff)
            {
                _notificationService.RaiseNotification(new DetailedNotification { Title = title, Content = text, MessageType = MessageType.Warning });
            }
        }
    }
}
