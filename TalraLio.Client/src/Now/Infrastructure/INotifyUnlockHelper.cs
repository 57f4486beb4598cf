using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.API.Model;

namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// Watches the open task for another user taking it over.
    /// </summary>
    public interface INotifyUnlockHelper
    {
        /// <summary>
        /// Checks the changed tasks for the open task (locked by lockedBy, with the status): when
        /// another user took it over, tells the user and calls close.
        /// </summary>
        void OnTasksUpdated(Guid taskId, Guid? lockedBy, Guid status, IList<Task> tasks, Action<INotification> close);
    }
}
