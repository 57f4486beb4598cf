/*
 * Builds encryptor and decryptor transforms from the key and IV carried in an ICryptoSettings.
 * Each transform comes from a new Rijndael instance fixed to CBC mode, 128-bit blocks and ISO10126
 * padding.
 */
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption;

public class CryptoProvider : ICryptoProvider
{
    public ICryptoTransform GetEncryptor(ICryptoSettings settings)
    {
        return GetCryptoService(settings.CryptoService)
            .CreateEncryptor(settings.KeyBytes, settings.IVBytes);
    }

    public ICryptoTransform GetDecryptor(ICryptoSettings settings)
    {
        return GetCryptoService(settings.CryptoService)
            .CreateDecryptor(settings.KeyBytes, settings.IVBytes);
    }

    private SymmetricAlgorithm GetCryptoService(CryptoService service)
    {
        // The settings' key must be a valid Rijndael length of 16, 24 or 32 bytes, and the IV must
        // be 16 bytes to match the block size, or creating the transform throws.
        return new RijndaelManaged
        {
            Mode = CipherMode.CBC,
            BlockSize = 128,
            Padding = PaddingMode.ISO10126
        };                   
    }
}
