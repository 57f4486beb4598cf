/*
 * Wraps one System.Diagnostics.Process behind IProcess, forwarding its settings, start, wait and
 * output events, and turns the process's Exited event into an Action<int> carrying the exit code.
 * The parameterless constructor creates a new Process, which needs StartInfo set before Start.
 */
using System;
using System.Diagnostics;

namespace TalraLio.Core.Wrappers
{
    public class ProcessWrapper : IProcess
    {
        private readonly Process _process;

        public ProcessWrapper() : this(new Process())
        {
        }

        public ProcessWrapper(Process process)
        {
            _process = process;
            // ExitCode is read inside the handler so subscribers get the code directly; the event
            // fires only if EnableRaisingEvents was set before the process ends.
            _process.Exited += (sender, args) => Exited?.Invoke(_process.ExitCode);
        }

        public bool EnableRaisingEvents
        {
            get { return _process.EnableRaisingEvents; }
            set { _process.EnableRaisingEvents = value; }
        }

        public event Action<int> Exited;

        public IntPtr Handle => _process.Handle;

        public ProcessPriorityClass PriorityClass
        {
            get { return _process.PriorityClass; }
            set { _process.PriorityClass = value; }
        }

        public ProcessStartInfo StartInfo
        {
            get { return _process.StartInfo; }
            set { _process.StartInfo = value; }
        }

        public bool Start()
        {
            return _process.Start();
        }

        public void WaitForExit()
        {
            _process.WaitForExit();
        }

        public int ExitCode => _process.ExitCode;

        /// <summary>
        /// Starts a separate process through the static Process.Start and returns it; the wrapped
        /// process is not involved.
        /// </summary>
        public Process StartProcess(string fileName, string arguments)
        {
            return Process.Start(fileName, arguments);
        }

        public void BeginOutputReadLine()
        {
            _process.BeginOutputReadLine();
        }

        public event DataReceivedEventHandler OutputDataReceived
        {
            add { _process.OutputDataReceived += value; }
            remove { _process.OutputDataReceived -= value; }
        }

        public void Dispose()
        {
            _process.Dispose();
        }
    }
}
