/*
 * Blocks the calling thread for the given period behind IWait.
 */
using System;
using System.Threading;

namespace TalraLio.Core.Helpers
{
    public class ThreadWait : IWait
    {
        public void WaitFor(TimeSpan period)
        {
            // The int cast drops fractional milliseconds, so 1.9 ms sleeps 1 ms.
            Thread.Sleep((int)period.TotalMilliseconds);
        }
    }
}
