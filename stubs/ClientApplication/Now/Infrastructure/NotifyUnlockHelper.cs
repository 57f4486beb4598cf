// Stand-in for the client application's NotifyUnlockHelper: closes the open task when an update
// shows it moved on elsewhere.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Now.Infrastructure
{
    public class NotifyUnlockHelper : INotifyUnlockHelper
    {
        private readonly INotificationService _notificationService;

        public NotifyUnlockHelper(INotificationService notificationService)
        {
            _notificationService = notificationService;
        }

        /// <summary>
        /// An update of the open task to another status means someone else moved it on: the user is
        /// told, and the window closes once they have read it.
        /// </summary>
        public void OnTasksUpdated(Guid taskId, Guid? lockedBy, Guid status, IList<Task> tasks, Action<INotification> close)
        {
            var changed = tasks.FirstOrDefault(task => task != null && task.Id == taskId && task.Status != null && task.Status.Id != status);
            if (changed != null)
            {
                _notificationService.RaiseNotification(new DetailedNotification
                {
                    Caption = changed.Status.DisplayName,
                    Content = changed.Status.DisplayName,
                    MessageType = MessageType.Warning,
                    Callback = close
                });
            }
        }
    }
}
