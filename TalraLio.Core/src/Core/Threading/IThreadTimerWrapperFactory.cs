/*
 * Creates a timer wrapper that runs the given TimerCallback.
 */
using System.Threading;

namespace TalraLio.Core.Threading
{
    public interface IThreadTimerWrapperFactory
    {
        IThreadTimerWrapper Create(TimerCallback callback);
    }
}
