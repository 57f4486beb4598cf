// Stand-in for System.AddIn.Contract.IListContract<C> (MAF), which Mono lacks.
namespace System.AddIn.Contract
{
    /// <summary>
    /// A list of contracts as it crosses the pipeline; read by index.
    /// </summary>
    public interface IListContract<C> : IContract where C : IContract
    {
        int GetCount();

        C GetItem(int index);
    }
}
