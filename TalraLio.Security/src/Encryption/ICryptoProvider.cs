using System.Security.Cryptography;

namespace TalraLio.Security.Encryption
{
    /// <summary>
    /// Rijndael is the only member and has the value 0, so default(CryptoService) is Rijndael.
    /// </summary>
    public enum CryptoService
    {
        Rijndael
    }

    /// <summary>
    /// Creates a crypto service or provider that provides cryptography services.
    /// </summary>
    public interface ICryptoProvider
    {
        /// <summary>
        /// Retrieves an encryptor that implements the ICryptoTransform interface.
        /// </summary>
        ICryptoTransform GetEncryptor(ICryptoSettings settings);

        /// <summary>
        /// Retrieves a decryptor that implements the ICryptoTransform interface.
        /// </summary>
        ICryptoTransform GetDecryptor(ICryptoSettings settings);
    }
}
