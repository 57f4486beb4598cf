/*
 * Supplies credentials as a System.Net NetworkCredential.
 */
using System.Net;

namespace TalraLio.Core.Credentials
{
    public interface INetworkCredentialsProvider
    {
        NetworkCredential GetCredentials();
    }
}
