using System;
using System.Threading;
using System.Windows.Threading;

namespace TalraLio.Client.Common.Infrastructure.Helpers
{
    public static class ThreadExtensions
    {
        /// <summary>
        /// Runs the action later on the thread's dispatcher, once the work queued before it is done;
        /// at once when the thread has no dispatcher.
        /// </summary>
        public static void DelayedExecute(this Thread thread, Action action)
        {
            var dispatcher = Dispatcher.FromThread(thread);
            if (dispatcher == null)
            {
                action();
                return;
            }

            dispatcher.BeginInvoke(DispatcherPriority.Background, action);
        }
    }
}
