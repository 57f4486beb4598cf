using System.Security.Cryptography;

namespace TalraLio.Security.Encryption.Legacy
{
    /// <summary>
    /// Used for protecting data.
    /// </summary>
    public partial class DataProtectorFactory : IDataProtectorFactory
    {
        /// <summary>
        /// Creates the symmetric protector with a newly generated key.
        /// </summary>
        /// <returns></returns>
        public IDataProtector CreateSymmetric()
        {
            return CreateSymmetric(new RijndaelManaged());
        }

        /// <summary>
        /// Creates the symmetric protector with the key of the given algorithm.
        /// </summary>
        /// <param name="algorithm">The algorithm.</param>
        /// <returns></returns>
        public IDataProtector CreateSymmetric(SymmetricAlgorithm algorithm)
        {
            return new DataProtectorSymmetric(algorithm.Key);
        }

        /// <summary>
        /// Creates the RSA protector.
        /// </summary>
        /// <param name="keyProvider">The key provider.</param>
        /// <returns></returns>
        public IDataProtector CreateAsymmetric(IKeyProvider keyProvider)
        {
            return new DataProtectorRSA(keyProvider);
        }

        /// <summary>
        /// Creates the symmetric protector.
        /// </summary>
        /// <param name="key">The password (must be 16, 24, or 32 bytes (i.e. 128, 192, or 256 bits)).</param>
        /// <param name="iv">The initialization vector.</param>
        /// <returns></returns>
        public IDataProtector CreateSymmetric(byte[] key, byte[] iv)
        {
            return new DataProtectorSymmetric(key);
        }

        /// <summary>
        /// Creates the DPAPI protector.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="entropy">Optional entropy (None supplied by default).</param>
        /// <returns></returns>
        public IDataProtector CreateDPAPI(DataProtectionScope scope, byte[] entropy)
        {
            return new DataProtectorDPAPI(scope);
        }

        /// <summary>
        /// Creates the DPAPI protector.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <returns></returns>
        public IDataProtector CreateDPAPI(DataProtectionScope scope)
        {
            return new DataProtectorDPAPI(scope);
        }
    }
}
