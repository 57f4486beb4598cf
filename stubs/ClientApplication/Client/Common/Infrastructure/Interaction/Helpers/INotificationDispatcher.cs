// Stand-in for the client application's INotificationDispatcher: passes notifications between
// windows; no caller in this code uses it.
namespace TalraLio.Client.Common.Infrastructure.Interaction.Helpers
{
    public interface INotificationDispatcher
    {
    }
}
