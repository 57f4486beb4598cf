using System.Security.Cryptography;

namespace TalraLio.Security.Encryption
{
    /// <summary>
    /// Exposes the underlying SymmetricAlgorithm. Key and IV lengths must be ones that algorithm
    /// accepts, or it rejects them.
    /// </summary>
    public interface IDataProtectorSymmetric : IDataProtector
    {
        /// <summary>
        /// Gets the algorithm.
        /// </summary>
        SymmetricAlgorithm Algorithm { get; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        byte[] Key { get; set; }

        /// <summary>
        /// Gets or sets the initialization vector.
        /// </summary>
        byte[] IV { get; set; }

        /// <summary>
        /// Gets the size of the key.
        /// </summary>
        int KeySize { get; }

        /// <summary>
        /// Resets the encryptor.
        /// </summary>
        void ResetEncryptor();
    }
}
