/*
 * Creates each kind of protector: symmetric with a random, caller-supplied or caller-configured
 * key; RSA from a key provider; or DPAPI.
 */
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption;

public class DataProtectorFactory : IDataProtectorFactory
{
    public IDataProtector CreateSymmetric()
    {
        return new DataProtectorSymmetric();
    }

    public IDataProtector CreateSymmetric(SymmetricAlgorithm algorithm)
    {
        return new DataProtectorSymmetric(algorithm);
    }

    public IDataProtector CreateSymmetric(byte[] key, byte[] iv)
    {
        // The parameterless constructor first generates a random key and IV, which these setters
        // then replace; a length invalid for Rijndael makes the setter throw.
        return new DataProtectorSymmetric
        {
            Key = key,
            IV = iv
        };
    }

    public IDataProtector CreateAsymmetric(IKeyProvider keyProvider)
    {
        return new DataProtectorRSA(keyProvider);
    }

    public IDataProtector CreateDPAPI(DataProtectionScope scope, byte[] entropy)
    {
        return new DataProtectorDPAPI(scope, entropy);
    }
    public IDataProtector CreateDPAPI(DataProtectionScope scope)
    {
        // Passes null entropy, so only the scope separates this data.
        return CreateDPAPI(scope, null);
    }
}
