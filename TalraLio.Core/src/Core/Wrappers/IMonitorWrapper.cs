/*
 * Monitor-style locking on an object: enter and exit, try-enter with an optional timeout, pulse
 * waiters, and wait with a timeout in milliseconds or as a TimeSpan.
 */
using System;

namespace TalraLio.Core.Wrappers
{
    public interface IMonitorWrapper
    {
        void Enter(object obj);
        void Exit(object obj);

        void Pulse(object obj);
        void PulseAll(object obj);

        bool TryEnter(object obj);
        bool TryEnter(object obj, int millisecondsTimeout);
        bool TryEnter(object obj, TimeSpan timeout);

        bool Wait(object obj, int millisecondsTimeout);
        bool Wait(object obj, int millisecondsTimeout, bool exitContext);

        bool Wait(object obj, TimeSpan timeout);
        bool Wait(object obj, TimeSpan timeout, bool exitContext);
    }
}
