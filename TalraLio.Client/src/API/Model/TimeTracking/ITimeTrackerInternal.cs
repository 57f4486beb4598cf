using System;

namespace TalraLio.Client.API.Model.TimeTracking
{
    /// <summary>
    /// The time spent on a task, as the client records it.
    /// </summary>
    public interface ITimeTrackerInternal
    {
        void SetStarted(DateTime started);

        void SetStopped(DateTime stopped);
    }
}
