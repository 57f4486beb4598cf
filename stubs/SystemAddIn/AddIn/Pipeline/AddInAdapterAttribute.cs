// Stand-in for System.AddIn.Pipeline.AddInAdapterAttribute (MAF), which Mono lacks.
namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Marks an add-in-side adapter (the AddInSideAdapters segment).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddInAdapterAttribute : Attribute
    {
    }
}
