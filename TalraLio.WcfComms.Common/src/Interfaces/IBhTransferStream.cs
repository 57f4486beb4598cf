using TalraLio.Core;

namespace TalraLio.WcfComms.Common.Interfaces
{
    public interface IBhTransferStream
    {
        /// <summary>
        /// This writes the next chunk; fileSize is the total size of the file, not the length of
        /// the buffer.
        /// </summary>
        void Write(byte[] buffer, long fileSize);

        /// <summary>
        /// Retrieves a number of bytes from the destination stream.
        /// </summary>
        byte[] Read(int numBytes, out long fileSize);

        /// <summary>
        /// Closes the stream.
        /// </summary>
        void Close();
        /// <summary>
        /// Abort is an alternative to Close when a transfer fails.
        /// </summary>
        void Abort();
        FileTypes FileType { get; }
    }
}
