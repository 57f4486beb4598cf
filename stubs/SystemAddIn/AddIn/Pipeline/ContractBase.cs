// Stand-in for System.AddIn.Pipeline.ContractBase (MAF), which Mono lacks.
using System.AddIn.Contract;
using System.Collections.Generic;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Base of the adapters that implement a contract: hands out lifetime tokens and calls
    /// OnFinalRevoke once the last one is revoked.
    /// </summary>
    public class ContractBase : MarshalByRefObject, IContract
    {
        private readonly List<int> _tokens = new List<int>();
        private int _nextToken;

        public int AcquireLifetimeToken()
        {
            lock (_tokens)
            {
                _tokens.Add(++_nextToken);
                return _nextToken;
            }
        }

        public void RevokeLifetimeToken(int token)
        {
            lock (_tokens)
            {
                if (!_tokens.Remove(token))
                {
                    throw new InvalidOperationException("The lifetime token was not acquired on this contract.");
                }
                if (_tokens.Count > 0)
                {
                    return;
                }
            }
            OnFinalRevoke();
        }

        protected virtual void OnFinalRevoke()
        {
        }
    }
}
