namespace TalraLio.WcfComms.Common.Interfaces
{
    using System;
    using System.ServiceModel;

    using TalraLio.Core;

    /// <summary>
    /// Provides a service contract for WCF
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IBhSessionCallback))]
    public interface IBhSessionService
    {
        /// <summary>
        /// Starts the session.
        /// </summary>
        [OperationContract(IsInitiating = true, IsOneWay = true)]
        void StartSession();

        /// <summary>
        /// Stops the session.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = false, IsTerminating = true)]
        void StopSession();

        /// <summary>
        /// Pings the session.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = false)]
        void PingSession();

        /// <summary>
        /// Processes a message from the callback channel.
        /// </summary>
        [OperationContract(IsInitiating = false, IsOneWay = true)]
        void ProcessMessage(long messageId, int messageType, string xmlMessage);
        /// <summary>
        /// Uploads a file to the other to the other end by chunks.
        /// </summary>
        [OperationContract(IsInitiating = false)]
        [FaultContract((typeof(FaultException)))]
        void UploadFileChunk(Guid fileGuid, byte [] buffer, long fileSize);

        /// <summary>
        /// Retrieves a number of bytes from the server to be written to a file on the client.
        /// </summary>
        /// <param name="fileGuid">The file guid.</param>
        /// <param name="numBytes">The num bytes.</param>
        /// <param name="fileSize">Size of the file.</param>
        [OperationContract(IsInitiating = false)]
        [FaultContract((typeof(FaultException)))]
        byte[] DownloadFileChunk(Guid fileGuid, int numBytes, out long fileSize);
        
        /// <summary>
        /// Called when the client has received all chunks of the file.
        /// </summary>
        /// <param name="fileGuid">The file guid.</param>
        /// <param name="transferMode">The transfer mode.</param>
        [OperationContract(IsOneWay = true, IsInitiating = false)]
        void FileTransferComplete(Guid fileGuid, FileTransferMode transferMode);

        /// <summary>
        /// Like FileTransferComplete, this is one-way, so the caller gets no confirmation or fault
        /// if the other end fails to handle it.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = false)]
        void FileTransferFailed(Guid fileGuid, FileTransferMode transferMode);
    }
}
