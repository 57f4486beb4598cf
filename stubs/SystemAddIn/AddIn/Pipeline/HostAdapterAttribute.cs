// Stand-in for System.AddIn.Pipeline.HostAdapterAttribute (MAF), which Mono lacks.
namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Marks a host-side adapter (the HostSideAdapters segment).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HostAdapterAttribute : Attribute
    {
    }
}
