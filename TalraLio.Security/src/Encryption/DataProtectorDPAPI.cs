/*
 * Protects bytes with Windows DPAPI for the chosen scope and optional entropy. Data can be
 * unprotected only with the same scope and the same entropy bytes.
 */
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption;

public class DataProtectorDPAPI : DataProtectorBase
{
    private readonly DataProtectionScope _scope;
    private readonly byte[] _entropy;

    public DataProtectorDPAPI(DataProtectionScope scope, byte[] entropy)
    {
        _scope = scope;
        // A null entropy, which CreateDPAPI(scope) passes, means no additional entropy.
        _entropy = entropy;
    }

    public override byte[] Encrypt(byte[] plainText)
    {
        return ProtectedData.Protect(plainText, _entropy, _scope);
    }

    public override byte[] Decrypt(byte[] cipherText)
    {
        return ProtectedData.Unprotect(cipherText, _entropy, _scope);
    }
}
