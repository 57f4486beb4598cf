using System;
using System.Diagnostics;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Disposable, so callers should dispose each process they create; Exited passes an int rather
    /// than EventArgs.
    /// </summary>
    public interface IProcess : IDisposable
    {
        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="P:System.Diagnostics.Process.Exited" /> event is raised when the process terminates.
        /// </summary>
        /// <returns>true if the <see cref="P:System.Diagnostics.Process.Exited" /> event should be raised when the associated process is terminated (through either an exit or a call to <see cref="M:System.Diagnostics.Process.Kill" />); otherwise, false. The default is false. However, if you use the <see cref="M:System.Diagnostics.Process.BeginOutputReadLine" /> method to start asynchronous read operations on the standard output stream of the process, the <see cref="T:System.Diagnostics.Process" /> component will not receive exited events unless <see cref="P:System.Diagnostics.Process.EnableRaisingEvents" /> is set to true.</returns>
        bool EnableRaisingEvents { get; set; }
        event Action<int> Exited;
        IntPtr Handle { get; }
        ProcessPriorityClass PriorityClass { get; set; }
        ProcessStartInfo StartInfo { get; set; }
        bool Start();
        void WaitForExit();
        int ExitCode { get; }
        /// <summary>
        /// StartProcess returns a raw Process, not an IProcess.
        /// </summary>
        Process StartProcess(string fileName, string arguments);
        /// <summary>
        /// Read output asynchronously through OutputDataReceived.
        /// </summary>
        void BeginOutputReadLine();
        event DataReceivedEventHandler OutputDataReceived;
    }
}
