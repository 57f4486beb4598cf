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
        var dataProtector = new DataProtectorSymmetric
        {
            Key = key,
            IV = iv
        };

        return dataProtector;
    }

    public IDataProtector CreateAsymmetric(IKeyProvider keyProvider)
    {
        var dataProtector = new DataProtectorRSA(keyProvider);

        return dataProtector;
    }

    public IDataProtector CreateDPAPI(DataProtectionScope scope, byte[] entropy)
    {
        var dataProtector = new DataProtectorDPAPI(scope, entropy);

        return dataProtector;
    }
    public IDataProtector CreateDPAPI(DataProtectionScope scope)
    {
        return CreateDPAPI(scope, null);
    }
}
