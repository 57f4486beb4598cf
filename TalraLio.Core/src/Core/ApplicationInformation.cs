using System;
using System.IO;
using System.Reflection;

namespace TalraLio.Core
{
    public static class ApplicationInformation
    {
        /// <summary>
        /// True when this process runs as a 64-bit process.
        /// </summary>
        public static bool IsRunningAs64Bit()
        {
            return Environment.Is64BitProcess;
        }

        /// <summary>
        /// The folder this assembly was loaded from.
        /// </summary>
        public static string AssemblyLoadDirectory =>
            Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
    }
}
