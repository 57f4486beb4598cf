using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Client.Common.Infrastructure.Interaction
{
    /// <summary>
    /// Shows messages to the user; the client application hands it in. The user's answer comes
    /// back through the message's Callback. A window shows the messages raised through the three
    /// interaction requests.
    /// </summary>
    public interface INotificationService
    {
        void RaiseNotification(DetailedNotification notification);

        void RaiseNotification(INotification notification);

        void RaiseConfirmation(DetailedConfirmation confirmation);

        /// <summary>
        /// A question answered with yes, no or cancel.
        /// </summary>
        void RaiseYesNoCancel(DetailedConfirmation confirmation);

        IInteractionRequest NotificationRequest { get; }

        IInteractionRequest ConfirmationRequest { get; }

        IInteractionRequest ConfirmationYesNoRequest { get; }
    }
}
