/*
 * Encrypts and decrypts directly with RSA, using the key loaded by the base class.
 */
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption;

public class DataProtectorRSA : DataProtectorAsymmetric
{
    public DataProtectorRSA(IKeyProvider keyProvider)
        : base(new RSACryptoServiceProvider(), keyProvider)
    {
    }

    public override byte[] Encrypt(byte[] plainText)
    {
        // false selects PKCS#1 v1.5 padding, so one call accepts at most the key size in bytes
        // minus 11, for example 245 bytes with a 2048-bit key.
        return ((RSACryptoServiceProvider)_algorithm).Encrypt(plainText, false);
    }

    public override byte[] Decrypt(byte[] cipherText)
    {
        return ((RSACryptoServiceProvider)_algorithm).Decrypt(cipherText, false);
    }
}
