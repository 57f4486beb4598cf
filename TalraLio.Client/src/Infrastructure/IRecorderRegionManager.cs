using System;
using TalraLio.Client.Common.Infrastructure;

namespace TalraLio.Client.Infrastructure
{
    /// <summary>
    /// The Recorder's regions, handed in by the client application: a view registered with a region
    /// is shown there only in the recorder contexts given.
    /// </summary>
    public interface IRecorderRegionManager
    {
        void RegisterViewWithRegion(string regionName, Type viewType, params RecorderContext[] contexts);
    }
}
