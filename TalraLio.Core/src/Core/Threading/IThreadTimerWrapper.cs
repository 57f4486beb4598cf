/*
 * Disposable timer whose due time and period can be changed.
 */
using System;

namespace TalraLio.Core.Threading
{
    public interface IThreadTimerWrapper : IDisposable
    {
        bool Change(int dueTime, int period);
    }
}
