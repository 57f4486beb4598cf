// Stand-in for System.AddIn.Pipeline.ContractBase (MAF), which Mono lacks.
using System.AddIn.Contract;
using System.Threading;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Base of the adapters that implement a contract: hands out lifetime tokens. Every add-in runs
    /// in the host's own domain and is never unloaded, so no token is revoked.
    /// </summary>
    public class ContractBase : MarshalByRefObject, IContract
    {
        private int _lastToken;

        public int AcquireLifetimeToken()
        {
            return Interlocked.Increment(ref _lastToken);
        }
    }
}
