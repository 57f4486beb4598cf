// Stand-in for System.AddIn.Hosting.AddInSecurityLevel (MAF), which Mono lacks.
namespace System.AddIn.Hosting
{
    /// <summary>
    /// Trust level asked for on activation (the framework's value). The stand-in activates every
    /// add-in in the host's own domain, so the level is not enforced.
    /// </summary>
    public enum AddInSecurityLevel
    {
        FullTrust = 2
    }
}
