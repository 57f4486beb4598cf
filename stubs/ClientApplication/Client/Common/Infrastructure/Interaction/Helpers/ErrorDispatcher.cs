// Stand-in for the client application's ErrorDispatcher: tells the user of a task error through the
// notification service.
using System;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Client.Common.Infrastructure.Interaction.Helpers
{
    public class ErrorDispatcher : IErrorDispatcher
    {
        private readonly INotificationService _notificationService;

        public ErrorDispatcher(INotificationService notificationService)
        {
            _notificationService = notificationService;
        }

        public void DispatchTaskError(Task task, ErrorCode errorCode, TaskAction action, Action<INotification> callback = null,
            object parameter = null)
        {
            _notificationService.RaiseNotification(new DetailedNotification
            {
                Title = action.ToString(),
                Caption = errorCode.ToString(),
                Content = parameter?.ToString() ?? errorCode.ToString(),
                MessageType = MessageType.Error,
                Callback = callback
            });
        }
    }
}
