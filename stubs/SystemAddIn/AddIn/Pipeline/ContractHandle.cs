// Stand-in for System.AddIn.Pipeline.ContractHandle (MAF), which Mono lacks.
using System.AddIn.Contract;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Holds a lifetime token on a contract for as long as its owner lives.
    /// </summary>
    public class ContractHandle
    {
        public ContractHandle(IContract contract)
        {
            if (contract == null)
            {
                throw new ArgumentNullException(nameof(contract));
            }
            contract.AcquireLifetimeToken();
        }
    }
}
