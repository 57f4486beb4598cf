/*
 * Declares a source that returns a key as a string, and a factory that produces one.
 */
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption
{
    public interface IKeyProvider
    {
        string GetKey();
    }

	public interface IKeyProviderFactory
	{
		IKeyProvider GetKeyProvider( bool encryptionOnly );
	}
}
