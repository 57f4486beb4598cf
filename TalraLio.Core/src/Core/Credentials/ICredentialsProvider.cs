/*
 * Supplies the current credentials and raises an event when they change.
 */
using System;

namespace TalraLio.Core.Credentials
{
    public interface ICredentialsProvider
    {
        ICredentials GetCredentials();

        event EventHandler CredentialsChanged;
    }
}
