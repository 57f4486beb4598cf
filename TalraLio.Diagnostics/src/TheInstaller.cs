/*
 * Installer that setup tools pick up through RunInstaller, using only the default management
 * installer.
 */
using System.ComponentModel;
using System.Management.Instrumentation;

[RunInstaller(true)]
public class TheInstaller : DefaultManagementInstaller
{
    public TheInstaller()
    {
    }
}
