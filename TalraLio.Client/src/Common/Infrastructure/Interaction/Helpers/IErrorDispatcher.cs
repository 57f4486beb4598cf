using System;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Common.Infrastructure.Interaction.Helpers
{
    /// <summary>
    /// Turns the errors of task actions into messages for the user.
    /// </summary>
    public interface IErrorDispatcher
    {
        /// <summary>
        /// Tells the user of an error on a task (null when there is none yet); the callback runs when
        /// the user has read it.
        /// </summary>
        void DispatchTaskError(Task task, ErrorCode errorCode, TaskAction action, Action<INotification> callback = null,
            object parameter = null);
    }
}
