/*
 * Starts processes and finds them by name or as the current one.
 */
using System.Diagnostics;

namespace TalraLio.Core.Wrappers
{
    public interface IProcessHelper
    {
        IProcess Start(ProcessStartInfo startInfo);

        IProcess[] GetProcessesByName(string name);

        IProcess GetCurrentProcess();
    }
}
