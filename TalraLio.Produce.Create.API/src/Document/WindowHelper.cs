/*
 * Declares P/Invoke entry points in user32 and kernel32 for finding a window, reading thread ids,
 * sharing input between threads, changing foreground-lock settings, and raising or focusing a
 * window, plus the constants those calls take.
 */
using System;
using System.Runtime.InteropServices;

namespace TalraLio.Produce.Create.API.Document
{
    /// <summary>
    /// The user32 and kernel32 calls CreateAddInWrapper uses to bring Word to the foreground.
    /// Windows only.
    /// </summary>
    internal static class WindowHelper
    {
        /// <summary>
        /// SystemParametersInfo action codes to read and write the foreground lock timeout; the
        /// read passes the value back through the ref parameter.
        /// </summary>
        public const uint SPI_GETFOREGROUNDLOCKTIMEOUT = 0x2000;
        public const uint SPI_SETFOREGROUNDLOCKTIMEOUT = 0x2001;
        public const uint LSFW_UNLOCK = 2;
        /// <summary>
        /// ASFW_ANY is the all-bits-set value that AllowSetForegroundWindow takes to allow every
        /// process; unchecked lets the -1 literal convert to uint.
        /// </summary>
        public const uint ASFW_ANY = unchecked((uint)-1);

        [DllImport("kernel32.dll")]
        public static extern uint GetCurrentThreadId();

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Returns the id of the thread that created the window and writes its process id to the
        /// out parameter.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref uint pvParam, uint fWinIni);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool LockSetForegroundWindow(uint uLockCode);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool AllowSetForegroundWindow(uint dwProcessId);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, ShowWindowCommands nCmdShow);

        [DllImport("user32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);
    }
}
