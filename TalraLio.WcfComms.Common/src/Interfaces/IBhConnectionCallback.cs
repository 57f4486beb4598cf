namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Provides methods called by the connection service to handle messages.
    /// </summary>
    public interface IBhConnectionCallback
    {
        /// <summary>
        /// Called when a client wishes to send a message to the server.
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="messageId">A uniquely identifying message Id</param>
        /// <param name="message">The message to be sent in string form</param>
        void OnSendMessage(int connectionId, long messageId, string message);

        /// <summary>
        /// Called when the client wishes to respond to a message from the server
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="messageId">A uniquely identifying message Id</param>
        /// <param name="messageType">The message type.</param>
        /// <param name="message">A string response.</param>
        void OnSendResponse(int connectionId, long messageId, int messageType, string message);

        /// <summary>
        /// Called when a client wishes to upload a file to the server
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="messageId">A uniquely identifying message Id</param>
        /// <param name="localFile">The local file to upload</param>
        /// <param name="remoteFile">The remote file to upload</param>
        /// <param name="xmlSuccess">XML to raise with the success message</param>
        /// <param name="xmlFailure">XML to raise with the failure message</param>
        void OnUploadFile(int connectionId, long messageId, string localFile, string remoteFile, string xmlSuccess, string xmlFailure);

        /// <summary>
        /// Called when a client wishes to download a file from the server
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="messageId">A uniquely identifying message Id</param>
        /// <param name="localFile">The local file to write the download</param>
        /// <param name="remoteFile">The remote file to download</param>
        /// <param name="xmlSuccess">XML to raise with the success message</param>
        /// <param name="xmlFailure">XML to raise with the failure message</param>
        void OnDownloadFile(int connectionId, long messageId, string localFile, string remoteFile, string xmlSuccess, string xmlFailure);
    }
}
