// Stand-in for the client application's CancellationToken: a token over a CancellationTokenSource.
using System.Threading;

namespace TalraLio.Common.Threading
{
    public class CancellationToken : ICancellationToken
    {
        private readonly CancellationTokenSource _source = new CancellationTokenSource();

        public System.Threading.CancellationToken Token => _source.Token;

        public void Cancel()
        {
            _source.Cancel();
        }
    }
}
