/*
 * Tests MonitorThreadBase through CountingMonitor, whose Monitor counts each poll and sets Polled
 * so the test thread can wait for it. A poll happens on Start, on each Signal and after each
 * polling interval. The interval cannot be changed while running, and a poll that throws ends the
 * thread.
 */
using System;
using System.Threading;
using TalraLio.Core;
using Xunit;

namespace TalraLio.Tests.Core;

public class MonitorThreadBaseTests
{
    private class CountingMonitor : MonitorThreadBase
    {
        public int Polls;
        public Exception Failure;
        public readonly AutoResetEvent Polled = new AutoResetEvent(false);

        /// <summary>
        /// The base takes seconds, so 3600 gives the one-hour interval. That is long enough that
        /// only Start and Signal trigger polls in the first test.
        /// </summary>
        public CountingMonitor() : base(3600) { }

        public override void Monitor()
        {
            // Monitor runs on the monitor thread, so the count is incremented atomically.
            Interlocked.Increment(ref Polls);
            Polled.Set();
            if (Failure != null) throw Failure;
        }
    }

    [Fact]
    public void PollsOnStartAndOnEachSignalUntilStopped()
    {
        var monitor = new CountingMonitor();
        Assert.Equal(TimeSpan.FromHours(1), monitor.PollingInterval);

        monitor.Start();
        Assert.True(monitor.Polled.WaitOne(5000));
        // Changing the interval while running throws; after Stop it is allowed.
        Assert.Throws<Exception>(() => monitor.SetPollingInterval(TimeSpan.FromSeconds(1)));
        monitor.Signal();
        Assert.True(monitor.Polled.WaitOne(5000));
        monitor.Stop();
        Assert.Equal(2, monitor.Polls);

        monitor.SetPollingInterval(TimeSpan.FromMilliseconds(10));
        monitor.Start();
        Assert.True(monitor.Polled.WaitOne(5000));
        // With a 10 ms interval, two polls arrive without any Signal.
        Assert.True(monitor.Polled.WaitOne(5000));
        monitor.Stop();
    }

    [Fact]
    public void AFailingPollEndsTheThread()
    {
        var monitor = new CountingMonitor { Failure = new InvalidOperationException("poll failed") };
        monitor.Start();
        Assert.True(monitor.Polled.WaitOne(5000));
        monitor.Signal();
        // After the failure, a Signal gets no poll within 300 ms and the count stays at 1.
        Assert.False(monitor.Polled.WaitOne(300));
        monitor.Stop();
        Assert.Equal(1, monitor.Polls);
    }
}
