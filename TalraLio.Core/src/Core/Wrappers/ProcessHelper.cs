/*
 * Turns System.Diagnostics process calls into IProcess values, wrapping each Process returned in
 * its own new ProcessWrapper.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace TalraLio.Core.Wrappers
{
    public class ProcessHelper : IProcessHelper
    {
        #region IProcessHelper Members

        public IProcess Start(ProcessStartInfo startInfo)
        {
            // Process.Start returns null when no new process is started, and that null is passed
            // to ProcessWrapper as is.
            return new ProcessWrapper(Process.Start(startInfo));
        }

        public IProcess[] GetProcessesByName(string name)
        {
            List<IProcess> processes = new List<IProcess>();

            foreach (Process process in Process.GetProcessesByName(name))
            {
                processes.Add(new ProcessWrapper(process));
            }

            return processes.ToArray();
        }

        public IProcess GetCurrentProcess()
        {
            return new ProcessWrapper(Process.GetCurrentProcess());
        }

        #endregion
    }
}
