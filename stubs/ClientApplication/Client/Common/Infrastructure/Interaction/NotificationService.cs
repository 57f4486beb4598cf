// Stand-in for the client application's NotificationService: raises each message through its
// interaction request, which the task window shows; the message's callback runs once it is
// answered.
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Client.Common.Infrastructure.Interaction
{
    public class NotificationService : INotificationService
    {
        private readonly InteractionRequest<INotification> _notificationRequest = new InteractionRequest<INotification>();
        private readonly InteractionRequest<IConfirmation> _confirmationRequest = new InteractionRequest<IConfirmation>();
        private readonly InteractionRequest<IConfirmation> _yesNoRequest = new InteractionRequest<IConfirmation>();

        public IInteractionRequest NotificationRequest => _notificationRequest;

        public IInteractionRequest ConfirmationRequest => _confirmationRequest;

        public IInteractionRequest ConfirmationYesNoRequest => _yesNoRequest;

        public void RaiseNotification(DetailedNotification notification)
        {
            _notificationRequest.Raise(notification, raised => notification.Callback?.Invoke(raised));
        }

        public void RaiseNotification(INotification notification)
        {
            if (notification is DetailedNotification detailed)
            {
                RaiseNotification(detailed);
                return;
            }

            _notificationRequest.Raise(notification);
        }

        public void RaiseConfirmation(DetailedConfirmation confirmation)
        {
            _confirmationRequest.Raise(confirmation, answered => confirmation.Callback?.Invoke(answered));
        }

        public void RaiseYesNoCancel(DetailedConfirmation confirmation)
        {
            _yesNoRequest.Raise(confirmation, answered => confirmation.Callback?.Invoke(answered));
        }
    }
}
