/*
 * Timer with interval, auto-reset and enabled settings, an Elapsed event, and start, stop and
 * close.
 */
using System.Timers;

namespace TalraLio.Core.Wrappers
{
    public interface ITimerWrapper
    {
        bool AutoReset { get; set; }

        bool Enabled { get; set; }

        double Interval { get; set; }

        event ElapsedEventHandler Elapsed;
        void Close();
        void Start();
        void Stop();
    }
}
