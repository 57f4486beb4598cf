/*
 * Checks whether a Word COM application object can be obtained, and starts Word through a hidden
 * command prompt if the first lookup fails. Each read of ApplicationIsAvailable runs a new
 * background task. A static lock serialises these tasks across all instances, so only one probe or
 * start runs at a time. The probe drops its application reference and kills any process it
 * started, returning only whether the object was found.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using System.Diagnostics;
using System.Threading;
using System.Diagnostics.CodeAnalysis;

namespace TalraLio.Produce.Create.API.Document
{
    /// <summary>
    /// Provides access to a running instance of Microsoft Word, if one is running.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class WordWrapper : IWordWrapper
    {
        /// <summary>
        /// Static, so probes from every WordWrapper instance are serialised.
        /// </summary>
        private static object WordWrapperLock = new object();
        const string WordApplicationClassName = "Word.Application";
        /// <summary>
        /// Milliseconds to sleep after launching. A probe that has to start Word blocks at least
        /// five seconds while holding the lock, and other probes wait behind it.
        /// </summary>
        const int TimeToWaitAfterStartingWordProcess = 5000;

        public Task<bool> ApplicationIsAvailable =>
            System.Threading.Tasks.Task.Run(() =>
            {
                lock (WordWrapperLock)
                {
                    Process process = null;
                    Application application = null;

                    bool applicationObjectFound = false;

                    try
                    {
                        try
                        {
                            // Throws when no Word object is registered, which leads into the
                            // start-and-retry branch.
                            application = (Application)Marshal.GetActiveObject(WordApplicationClassName);
                            applicationObjectFound = true;
                        }
                        catch
                        {
                            process = StartWordFromCommandLine();

                            try
                            {
                                // Second and last attempt; if it throws, the result stays false.
                                application = (Application)Marshal.GetActiveObject(WordApplicationClassName);
                                applicationObjectFound = true;
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        // Runs on every path, so no Word reference outlives the probe.
                        application = null;
                        if (process != null)
                        {
                            try
                            {
                                // The process killed is the cmd.exe host. Word launched through
                                // start runs as its own process. Any kill error, such as the shell
                                // having already exited, is swallowed.
                                process.Kill();
                            }
                            catch { }
                            finally
                            {
                                process = null;
                            }
                        }
                    }

                    return applicationObjectFound;
                }
            });

        public string Version
        {
            get
            {
                // Unlike ApplicationIsAvailable, this takes no lock, starts nothing and catches
                // nothing, so it throws when no Word object is registered.
                var application = (Application)Marshal.GetActiveObject(WordApplicationClassName);
                return application.Version;
            }
        }



        private Process StartWordFromCommandLine()
        {
            //open a new cmd prompt
            var info = new ProcessStartInfo()
            {
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = "cmd.exe",
                Arguments = "/K start winword"
            };
            var process = new Process
            {
                StartInfo = info
            };
            process.Start();

            // Wait for 5 seconds.
            Thread.Sleep(TimeToWaitAfterStartingWordProcess);

            return process;
        }
    }
}
