// Stand-in for System.AddIn.Contract.IContract (MAF), which Mono lacks.
namespace System.AddIn.Contract
{
    /// <summary>
    /// Base of every contract that crosses the pipeline. Lifetime tokens keep a contract alive
    /// while a handle on the other side holds it.
    /// </summary>
    public interface IContract
    {
        int AcquireLifetimeToken();

        void RevokeLifetimeToken(int token);
    }
}
