/*
 * Puts the user, machine, special-folder and command-line lookups behind IEnvironmentWrapper,
 * reading System.Environment on each call.
 */
using System;

namespace TalraLio.Core.Wrappers
{
    public class EnvironmentWrapper : IEnvironmentWrapper
    {
        public string UserDomainName => Environment.UserDomainName;

        public string UserName => Environment.UserName;

        public string MachineName => Environment.MachineName;

        public string GetFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        /// <summary>
        /// Element 0 of the returned array is the program name, not a user argument.
        /// </summary>
        public string[] GetCommandLineArguments()
        {
            return Environment.GetCommandLineArgs();
        }
    }
}
