/*
 * Environment access: user domain, user and machine names, special folder paths and command-line
 * arguments.
 */
using System;
using System.Security.Principal;

namespace TalraLio.Core.Wrappers
{
    public interface IEnvironmentWrapper
    {
        string UserDomainName { get; }

        string UserName { get; }

        string MachineName { get; }

        string GetFolderPath(Environment.SpecialFolder folder);

        string[] GetCommandLineArguments();
    }
}
