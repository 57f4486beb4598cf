using System;

namespace TalraLio.Client.Common.Infrastructure
{
    /// <summary>
    /// The running WPF application; handed in by the client application.
    /// </summary>
    public interface IApplicationWrapper
    {
        /// <summary>
        /// Queues the action on the user interface thread, when the application has one.
        /// </summary>
        void TryBeginInvoke(Action action);
    }
}
