using System;
using System.Windows.Threading;

namespace TalraLio.Common.Presentation
{
    /// <summary>
    /// The application's user interface thread.
    /// </summary>
    public interface IApplicationDispatcherWrapper
    {
        /// <summary>
        /// Runs the action on the user interface thread and waits for it.
        /// </summary>
        void Invoke(Action action);

        /// <summary>
        /// Queues the action on the user interface thread.
        /// </summary>
        void BeginInvoke(Action action);

        void BeginInvoke(DispatcherPriority priority, Action action);

        /// <summary>
        /// Queues the action on the user interface thread after the work already queued, the
        /// rendering included.
        /// </summary>
        void DelayedExecute(Action action);
    }
}
