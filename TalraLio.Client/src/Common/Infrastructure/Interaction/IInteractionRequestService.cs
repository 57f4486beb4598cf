using System;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Client.Common.Infrastructure.Interaction
{
    /// <summary>
    /// Raises messages through a view's interaction request; handed in by the client application.
    /// </summary>
    public interface IInteractionRequestService
    {
        void RaiseNotificationInteraction(IInteractionRequest request, INotification notification);

        /// <summary>
        /// The callback gets the confirmation back with the answer.
        /// </summary>
        void RaiseConfirmationInteraction(IInteractionRequest request, IConfirmation confirmation, Action<IConfirmation> callback);

        /// <summary>
        /// Asks the user to type a value.
        /// </summary>
        void RaiseUserInputInteraction(IInteractionRequest request, IUserInputNotification notification);
    }
}
