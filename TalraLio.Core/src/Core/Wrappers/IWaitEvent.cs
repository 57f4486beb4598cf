/*
 * Disposable signal that can be set and waited on, optionally with a timeout.
 */
using System;

namespace TalraLio.Core.Wrappers
{
    public interface IWaitEvent : IDisposable
    {
        bool WaitOne();

        bool WaitOne(int millisecondsTimeout);

        bool WaitOne(TimeSpan timeOut);

        void Set();
    }
}
