// Stand-in for System.AddIn.Contract.IContract (MAF), which Mono lacks.
namespace System.AddIn.Contract
{
    /// <summary>
    /// Base of every contract that crosses the pipeline. A lifetime token keeps a contract alive
    /// while a handle on the other side holds it.
    /// </summary>
    public interface IContract
    {
        int AcquireLifetimeToken();
    }
}
