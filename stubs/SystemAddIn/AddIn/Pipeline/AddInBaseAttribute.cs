// Stand-in for System.AddIn.Pipeline.AddInBaseAttribute (MAF), which Mono lacks.
namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Marks an add-in view type (the AddInViews segment).
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class AddInBaseAttribute : Attribute
    {
    }
}
