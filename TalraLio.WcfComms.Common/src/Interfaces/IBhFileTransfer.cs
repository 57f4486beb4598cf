using System;
using TalraLio.Core;

namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Provides callback for handling file transfers.
    /// </summary>
    public interface IBhFileTransfer
    {
        /// <summary>
        /// Sends a file chunk to the remote process.
        /// </summary>
        void UploadFileChunk(Guid fileGuid, byte[] buffer, long fileSize);

        /// <summary>
        /// Retrieves a number of bytes from the server to be written to a file on the client.
        /// </summary>
        /// <param name="fileGuid">The file guid.</param>
        /// <param name="numBytes">The num bytes.</param>
        /// <param name="fileSize">Size of the file.</param>
        byte[] DownloadFileChunk(Guid fileGuid,  int  numBytes, out long fileSize);

        /// <summary>
        /// Called when the client has received all chunks of the file.
        /// </summary>
        /// <param name="fileGuid">The file guid.</param>
        /// <param name="transferMode">The transfer mode.</param>
        void FileTransferComplete(Guid fileGuid, FileTransferMode transferMode);
        /// <summary>
        /// This is the failure counterpart of FileTransferComplete; for a given file guid and
        /// transfer mode, one of the two ends the transfer.
        /// </summary>
        void FileTransferFailed(Guid fileGuid, FileTransferMode transferMode);

        /// <summary>
        /// Called back to handle file transfer progress.
        /// </summary>
        void OnFileProgress(long messageId, FileTypes fileType, long fileSize, long transferred, bool downloading);

    }
}
