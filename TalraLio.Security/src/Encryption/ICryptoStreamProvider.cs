using System.IO;
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption
{
    /// <summary>
    /// Describes a warpper factory for cryptographic streams.
    /// </summary>
    public interface ICryptoStreamProvider
    {
        /// <summary>
        /// Creates the input stream.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <param name="transform">The transform.</param>
        /// <returns></returns>
        ICryptoStreamWrapper CreateInputStream(Stream inputStream, ICryptoTransform transform);

        /// <summary>
        /// Creates the output stream.
        /// </summary>
        /// <param name="outputStream">The output stream.</param>
        /// <param name="transform">The transform.</param>
        /// <returns></returns>
        ICryptoStreamWrapper CreateOutputStream(Stream outputStream, ICryptoTransform transform);
    }
}
