using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Client.Common.Infrastructure.Interaction
{
    /// <summary>
    /// Shows messages to the user; the client application hands it in. The user's answer comes
    /// back through the message's Callback.
    /// </summary>
    public interface INotificationService
    {
        void RaiseNotification(DetailedNotification notification);

        void RaiseConfirmation(DetailedConfirmation confirmation);
    }
}
