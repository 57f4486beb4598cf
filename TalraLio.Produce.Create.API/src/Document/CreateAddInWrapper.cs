/*
 * Works with a Word instance that is already running, through COM, and with one named COM add-in
 * inside it. AddInIsAvailable keeps trying to reach Word for up to 2000 ms and reports whether the
 * add-in is loaded and connected. RequestDocument passes a request object to the add-in on a
 * separate task and then brings Word's main window to the foreground. Both report a failure
 * through a message box rather than throwing to the caller.
 */
using TalraLio.Produce.Create.API.Properties;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;

namespace TalraLio.Produce.Create.API.Document
{
    [ExcludeFromCodeCoverage]
    public class CreateAddInWrapper : ICreateAddInWrapper
    {
        /// <summary>
        /// ProgID given to Marshal.GetActiveObject, which attaches to a running Word instance and
        /// does not start one.
        /// </summary>
        private const string WordApplicationClassName = "Word.Application";
        /// <summary>
        /// Key given to COMAddIns.Item; the lookup throws when no add-in matches, and the
        /// availability check treats that as absent.
        /// </summary>
        private const string DeployedAddIn = "PelmeZo.iCreateWord";
        private const int TimeToWaitForAddInToBeFound = 2000;

        /// <summary>
        /// Static, so availability checks from every instance run one at a time; RequestDocument
        /// does not take this lock.
        /// </summary>
        private static object CreateAddInWrapperLock = new object();

        /// <summary>
        /// Second import of SystemParametersInfo that takes pvParam as a plain IntPtr, because
        /// SPI_SETFOREGROUNDLOCKTIMEOUT takes the new timeout as the pvParam value itself.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        private static extern bool SystemParametersInfoValue(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);

        /// <summary>
        /// Each read starts a new check on the thread pool. A retry happens only after an
        /// exception, for example when GetActiveObject fails because Word is closed. A missing
        /// add-in, a null Object or a disconnected add-in ends the loop at once. Example: with Word
        /// closed, every pass throws until 2000 ms have elapsed, so the result is false and the
        /// error box is shown.
        /// </summary>
        public Task<bool> AddInIsAvailable
        {
            get
            {
                return Task.Run(() =>
                {
                    lock (CreateAddInWrapperLock)
                    {
                        Word.Application app = null;
                        global::Microsoft.Office.Core.COMAddIn add = null;
                        bool available = false;

                        try
                        {
                            try
                            {
                                var watch = Stopwatch.StartNew();
                                do
                                {
                                    try
                                    {
                                        app = (Word.Application)Marshal.GetActiveObject(WordApplicationClassName);
                                        try
                                        {
                                            add = app.COMAddIns.Item(DeployedAddIn);
                                        }
                                        catch
                                        {
                                            // ignore, just didn't exist
                                        }

                                        // With no entry or a null Object the add-in cannot be
                                        // called, so there is no retry.
                                        if (add != null && add.Object != null)
                                        {
                                            if (add.Connect)
                                            {
                                                available = true;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                        // do nothing just try again as long as we haven't exceeded the timeout
                                    }
                                }
                                while (!available && watch.ElapsedMilliseconds < TimeToWaitForAddInToBeFound);

                                if (!available)
                                    ShowError();
                            }
                            catch
                            {
                                ShowError();
                            }
                        }
                        finally
                        {
                            app = null;
                            add = null;
                        }

                        return available;
                    }
                });
            }
        }

        /// <summary>
        /// The result is true whether or not the request reached the add-in; failures are shown
        /// only in the error box.
        /// </summary>
        public Task<bool> RequestDocument(IDocumentRequest documentRequest)
        {
            return Task.Run(() =>
            {
                // Required to focus
                uint currentThread = 0, foregroundThread = 0, foregroundProcessId = 0;
                IntPtr foregroundWindow = IntPtr.Zero;

                try
                {
                    // Captured before Word is contacted so that FixWindowFocus can attach this
                    // thread's input to the thread that owns the current foreground window.
                    currentThread = WindowHelper.GetCurrentThreadId();
                    foregroundWindow = WindowHelper.GetForegroundWindow();
                    foregroundThread = WindowHelper.GetWindowThreadProcessId(foregroundWindow, out foregroundProcessId);

                    // Throws when Word is not running or the add-in is absent; the catch below
                    // then shows the error box and nothing is sent.
                    var app = (Word.Application)Marshal.GetActiveObject(WordApplicationClassName);
                    var comAddin = app.COMAddIns.Item(DeployedAddIn);

                    // We have to ignore the result here because of LosingFocus and other race conditions.
                    Task.Run(() =>
                    {
                        // The call uses dynamic because the add-in's object type is known only at
                        // run time; errors stay on this task, which nobody awaits.
                        try
                        {
                            ((dynamic)comAddin.Object).RequestDocument(documentRequest);
                        }
                        catch
                        {
                            // something unexpected is happening, let the user know
                            ShowError();
                        }
                    });

                    FixWindowFocus(foregroundThread, currentThread);
                }
                catch
                {
                    ShowError();
                }

                return true;
            });
        }

        /// <summary>
        /// activeThread is the thread that owned the foreground window at the time of the request.
        /// Input is attached and the foreground lock is lifted so that this process may give focus
        /// to Word. Afterwards the system timeout is put back and the threads are detached.
        /// </summary>
        private void FixWindowFocus(uint activeThread, uint currentThread)
        {
            // FindWindow returns one top-level window of class OpusApp, even when several exist.
            var clsWindowwrap = new WindowWrapper(WindowHelper.FindWindow("OpusApp", string.Empty));

            // each window has a thread part of that process.
            uint winword;
            var winwordTread = WindowHelper.GetWindowThreadProcessId(clsWindowwrap.Handle, out winword);

            // if this thread is not the current thread, then attach this to the current thread
            if (currentThread != activeThread)
                WindowHelper.AttachThreadInput(currentThread, activeThread, true);

            // likewise attch the threads 
            if (winwordTread != currentThread)
                WindowHelper.AttachThreadInput(winwordTread, currentThread, true);

            var pvOldTimeout = 0U;
            var pvNewTimeout = 0U;
            WindowHelper.SystemParametersInfo(WindowHelper.SPI_GETFOREGROUNDLOCKTIMEOUT, 0, ref pvOldTimeout, 0);
            // A timeout of zero removes the wait before a window of another process may take the
            // foreground.
            SystemParametersInfoValue(WindowHelper.SPI_SETFOREGROUNDLOCKTIMEOUT, 0, new IntPtr((long)pvNewTimeout), 0);
            // Unlocks foreground changes and lets any process set the foreground, so the
            // SetForegroundWindow call below is not refused.
            WindowHelper.LockSetForegroundWindow(WindowHelper.LSFW_UNLOCK);
            WindowHelper.AllowSetForegroundWindow(WindowHelper.ASFW_ANY);

            // set the window to foreground and set focus
            WindowHelper.SetForegroundWindow(clsWindowwrap.Handle);
            // Restore brings back a minimized window so that it is visible when it gets focus.
            WindowHelper.ShowWindow(clsWindowwrap.Handle, ShowWindowCommands.Restore);
            WindowHelper.SetFocus(clsWindowwrap.Handle);

            // restore the original timeout
            SystemParametersInfoValue(WindowHelper.SPI_SETFOREGROUNDLOCKTIMEOUT, 0, new IntPtr((long)pvOldTimeout), 0);

            // Dettach the threads
            if (currentThread != activeThread)
                WindowHelper.AttachThreadInput(currentThread, activeThread, false);
            if (winwordTread != currentThread)
                WindowHelper.AttachThreadInput(winwordTread, currentThread, false);
        }

        /// <summary>
        /// Called from thread-pool threads with no owner window; it blocks that thread until the
        /// user dismisses it.
        /// </summary>
        private void ShowError()
        {
            MessageBox.Show(Resources.Error_Check_Create_Installed, Resources.Error_Unable_Create_Document, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Lets a raw window handle be passed where an IWin32Window is expected; only Handle is read
    /// here.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        private IntPtr _handle;
        
        public WindowWrapper(IntPtr handle)
        {
            _handle = handle;
        }
        
        public IntPtr Handle
        {
            get
            {
                return _handle;
            }
        }
    }
}
