/*
 * Declares a polled monitor that can be started, stopped, signalled and retimed.
 */
using System;

namespace TalraLio.Core
{
    public interface IMonitorThreadBase
    {
        TimeSpan PollingInterval { get; }
        void Monitor();
        void Start();
        void Stop();
        void Signal();
        void SetPollingInterval(TimeSpan pollingInterval);
    }
}
