// Stand-in for the client application's NotificationDispatcher: passes notifications between
// windows; no caller in this code uses it.
namespace TalraLio.Client.Common.Infrastructure.Interaction.Helpers
{
    public class NotificationDispatcher : INotificationDispatcher
    {
    }
}
