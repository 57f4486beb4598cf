/*
 * Builds a new ThreadTimerWrapper for each callback and returns it behind the timer interface.
 */
using System.Threading;

namespace TalraLio.Core.Threading
{
    public class ThreadTimerWrapperFactory : IThreadTimerWrapperFactory
    {
        public IThreadTimerWrapper Create(TimerCallback callback)
        {
            return new ThreadTimerWrapper(callback);
        }
    }
}
