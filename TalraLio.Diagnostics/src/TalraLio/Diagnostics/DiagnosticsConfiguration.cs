using System.Management.Instrumentation;
using TalraLio.Core.Diagnostics;

namespace TalraLio.Diagnostics
{
    /// <summary>
    /// Exposes the trace level to WMI so it can be read and changed at run time.
    /// </summary>
    [ManagementEntity(Singleton = true)] // Singleton = true means that there will not be an array to index. 
    public class DiagnosticsConfiguration
    {
        [ManagementBind]
        public DiagnosticsConfiguration()
        {
        }

        [ManagementConfiguration]
        public string TraceLevel
        {
            get => DiagnosticsTrace.TraceLevel;
            // Writes straight through to DiagnosticsTrace, so a change applies to the running
            // process.
            set => DiagnosticsTrace.TraceLevel = value;
        }
    }
}
