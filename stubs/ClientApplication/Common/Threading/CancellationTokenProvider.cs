// Stand-in for the client application's CancellationTokenProvider: makes tokens over a
// CancellationTokenSource.
namespace TalraLio.Common.Threading
{
    public class CancellationTokenProvider : ICancellationTokenProvider
    {
        public ICancellationToken CreateToken()
        {
            return new CancellationToken();
        }
    }
}
