using System;

namespace TalraLio.Security.Encryption
{
    /// <summary>
    /// An interface to wrap system streams.
    /// </summary>
    public interface ICryptoStreamWrapper : IDisposable
    {
        /// <summary>
        /// Writes the specified buffer.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        void Write(byte[] buffer, int offset, int count);

        /// <summary>
        /// Reads the specified buffer.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        int Read(byte[] buffer, int offset, int count);
    }
}
