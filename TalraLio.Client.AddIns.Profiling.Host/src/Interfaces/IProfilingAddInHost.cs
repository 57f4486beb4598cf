using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Profiling.Host.Interfaces
{
    /// <summary>
    /// What the profiling add-in host offers the client: the profiling add-ins, started and ready
    /// to be activated for a task.
    /// </summary>
    public interface IProfilingAddInHost
    {
        IEnumerable<IProfilingAddIn> AddIns { get; }
    }
}
