/*
 * Waits for a given time span.
 */
using System;

namespace TalraLio.Core.Helpers
{
    public interface IWait
    {
        void WaitFor(TimeSpan period);
    }
}
