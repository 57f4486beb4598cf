/*
 * Username and password credentials that can populate WCF ClientCredentials, passed by reference.
 */
using System.ServiceModel.Description;

namespace TalraLio.Core.Credentials
{
    public interface ICredentials
    {
        string UserName { get; }

        string Password { get; }

        void PopulateClientCredentials(ref ClientCredentials clientCredentials);
    }
}
