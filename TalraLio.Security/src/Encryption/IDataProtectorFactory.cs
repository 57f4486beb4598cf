using System.Security.Cryptography;
using TalraLio.Security.Encryption.Legacy;

namespace TalraLio.Security.Encryption
{
    /// <summary>
    /// Cipher text can be decrypted only by a protector built the same way. Symmetric ones need the
    /// same key and IV, RSA ones the same key, and DPAPI ones the same scope and entropy. Each
    /// returned protector is IDisposable, and the caller disposes it.
    /// </summary>
    public interface IDataProtectorFactory
    {
        /// <summary>
        /// Creates the symmetric protector. Uses a random IV instead of the key for encryption. (provides no real advantage over CreateSymmetric(key)).
        /// </summary>
        /// <returns></returns>
        IDataProtector CreateSymmetric();

        /// <summary>
        /// Creates the symmetric protector using a random IV for encryption.
        /// </summary>
        /// <param name="algorithm">The algorithm.</param>
        /// <returns></returns>
        IDataProtector CreateSymmetric(SymmetricAlgorithm algorithm);

        /// <summary>
        /// Creates the symmetric protector.
        /// </summary>
        /// <param name="key">The password (must be 16, 24, or 32 bytes (i.e. 128, 192, or 256 bits)).</param>
        /// <param name="iv">The initialization vector.</param>
        /// <returns></returns>
        IDataProtector CreateSymmetric(byte[] key, byte[] iv);

        /// <summary>
        /// Creates the RSA protector.
        /// </summary>
        /// <param name="keyProvider">The key provider.</param>
        /// <returns></returns>
        IDataProtector CreateAsymmetric(IKeyProvider keyProvider);

        /// <summary>
        /// Creates the DPAPI protector.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <returns></returns>
        IDataProtector CreateDPAPI(DataProtectionScope scope);

        /// <summary>
        /// Creates the DPAPI protector.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="entropy">Optional entropy (None supplied by default).</param>
        /// <returns></returns>
        IDataProtector CreateDPAPI(DataProtectionScope scope, byte[] entropy);
    }
}
