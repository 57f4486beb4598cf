using System;
using System.IO;
using System.Reflection;

namespace TalraLio.NetCommon
{
    public class CommonInformation
    {
        public static string CompanyName
        {
            get
            {
                return "TalraLio";
            }
        }

        public static string GetSourceCodeRoot()
        {
            string BhMainDir = null;

            // Lower-cased so the search below ignores case in folder names.
            string _combined = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).ToLower();
            int i = _combined.IndexOf("\\totalspeech 3");

            if (i != -1)
            {
                // Needs at least one character after the marker, so a path ending exactly at the
                // marker folder is not matched.
                if ((i + "\\totalspeech 3".Length) < _combined.Length)
                {
                    i += "\\totalspeech 3".Length;
                    // Keeps the path up to and including the marker folder, dropping anything
                    // below it.
                    BhMainDir = _combined.Substring(0, i);
                }
            }

            // The TFS build does not create a folder called "\totalspeech 3" so the check above fails, therefore we need to check another environment variable.
            string _tfsBuildDir = System.Environment.GetEnvironmentVariable("BUILD_SOURCESDIRECTORY");

            // Falls back to the build server's source directory only when the path search failed;
            // returns null when both fail.
            if ((BhMainDir == null) && (!String.IsNullOrEmpty(_tfsBuildDir)))
                BhMainDir = Path.Combine(_tfsBuildDir, "totalspeech 3");

            return BhMainDir;
        }

        public static string GetTestFilesDirectory()
        {
            // Gives a rooted path only when a source root was found; with null the result is
            // relative.
            return GetSourceCodeRoot() + "\\TestFramework\\TestFiles";
        }

        /// <summary>
        /// Gets if the application is running in a NUnit test environment
        /// </summary>
        /// <returns></returns>
        public static bool IsRunningAsTest()
        {
            // Lower-cased because all the process names below are matched in lower case.
            string commandLine = System.Environment.CommandLine.ToLower();

            #region Efficient search
            // I made this as long and ugly as possible to provide the best performance.
            // It is designed so as to not search in the string for a ".exe" since all our
            // common NUnit methods uses "something.exe ...." except for "msbuild". 
            // However, all in all, we are talking about maybe 100 x 20 nanoseconds, or something...
            return (commandLine.Contains("nunit-gui.exe") || commandLine.Contains("nunit-console.exe") || commandLine.Contains("nunit-console-x86.exe") || commandLine.Contains("nunit.exe") || commandLine.Contains("nunit-x86.exe") || commandLine.Contains("msbuild.exe") || commandLine.Contains("testdriven.net") || commandLine.Contains("jetbrains.resharper")
                || commandLine.Contains("jetbrains.buildserver.nunitlauncher.exe"));
            #endregion
        }

        public static void CopyMessageFileForTesting()
        {
            // The copy goes into the current working directory, overwriting any file already
            // there.
            string pathToMessagePath = (Directory.GetCurrentDirectory() + "\\BHMessageFile.dll"); // Our message file will always be here
            
            string sourceCodeDir = CommonInformation.GetSourceCodeRoot();
            string messageFileInBinFolder = sourceCodeDir + "\\Bin\\Libraries\\BHMessageFile.dll";

            if (File.Exists(messageFileInBinFolder))
            {
                File.Copy(messageFileInBinFolder, pathToMessagePath, true);
            }
            else
            {
                // Throws so a test run fails early, before logging relies on a missing message
                // file.
                throw (new Exception("CopyMessageFileForTesting: The message file could not be copied"));
            }
        }
    }
}
