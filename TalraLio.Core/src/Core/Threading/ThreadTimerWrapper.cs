/*
 * Wraps a Threading.Timer behind IThreadTimerWrapper, so callers schedule the callback through
 * Change and release the timer through Dispose.
 */
using System;
using System.Threading;

namespace TalraLio.Core.Threading
{
    public class ThreadTimerWrapper : IThreadTimerWrapper, IDisposable
    {
        private readonly Timer _timer;

        public ThreadTimerWrapper(TimerCallback callback)
        {
            // Created with no due time or period, so the callback stays idle until Change is
            // called.
            _timer = new Timer(callback);
        }

        public bool Change(int dueTime, int period)
        {
            return _timer.Change(dueTime, period);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
