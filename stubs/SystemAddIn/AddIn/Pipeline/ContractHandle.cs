// Stand-in for System.AddIn.Pipeline.ContractHandle (MAF), which Mono lacks.
using System.AddIn.Contract;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Holds a lifetime token on a contract until it is disposed.
    /// </summary>
    public class ContractHandle : IDisposable
    {
        private int? _token;

        public ContractHandle(IContract contract)
        {
            if (contract == null)
            {
                throw new ArgumentNullException(nameof(contract));
            }
            Contract = contract;
            _token = contract.AcquireLifetimeToken();
        }

        public IContract Contract { get; }

        public void Dispose()
        {
            if (_token.HasValue)
            {
                Contract.RevokeLifetimeToken(_token.Value);
                _token = null;
            }
        }
    }
}
