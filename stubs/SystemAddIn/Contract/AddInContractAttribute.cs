// Stand-in for System.AddIn.Pipeline.AddInContractAttribute (MAF), which Mono lacks.
namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Marks a contract interface (the Contracts segment).
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class AddInContractAttribute : Attribute
    {
    }
}
