using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Provides methods called by the connection service to handle messages.
    /// </summary>
    [ComVisible(true)]
    [Guid("DA55A149-1015-43F1-9497-2FF1C7265CFF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBhSecureCallback
    {
        /// <summary>
        /// <param name="userGuid">The unquie quid of the logged in user.</param>
        /// Called when a client wishes to send a message to the server.
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="messageId">A uniquely identifying message Id</param>
        /// <param name="message">The message to be sent in string form</param>
        void OnSendMessage(Guid userGuid, int connectionId, long messageId, string message);

        /// <summary>
        /// <param name="userGuid">The unquie quid of the logged in user.</param>
        /// Called when the client wishes to respond to a message from the server
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="messageId">A uniquely identifying message Id</param>
        /// <param name="messageType">The message type.</param>
        /// <param name="message">A string response.</param>
        void OnSendResponse(Guid userGuid, int connectionId, long messageId, int messageType, string message);

        /// <summary>
        /// <param name="userGuid">The unquie quid of the logged in user.</param>
        /// Called when a client wishes to upload a file to the server
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="messageId">A uniquely identifying message Id</param>
        /// <param name="localFile">The local file to upload</param>
        /// <param name="remoteFile">The remote file to upload</param>
        /// <param name="xmlSuccess">XML to raise with the success message</param>
        /// <param name="xmlFailure">XML to raise with the failure message</param>
        void OnUploadFile(Guid userGuid, int connectionId, long messageId, string localFile, string remoteFile, string xmlSuccess, string xmlFailure);

        /// <summary>
        /// <param name="userGuid">The unquie quid of the logged in user.</param>
        /// Called when a client wishes to download a file from the server
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="messageId">A uniquely identifying message Id</param>
        /// <param name="localFile">The local file to write the download</param>
        /// <param name="remoteFile">The remote file to download</param>
        /// <param name="xmlSuccess">XML to raise with the success message</param>
        /// <param name="xmlFailure">XML to raise with the failure message</param>
        void OnDownloadFile(Guid userGuid, int connectionId, long messageId, string localFile, string remoteFile, string xmlSuccess, string xmlFailure);

        /// <summary>
        /// Dumps the session maps.
        /// </summary>
        void DumpSessionMaps();
    }

    /// <summary>
    /// Callbacks that this implement has
    /// </summary>
    public interface IBhSessionCallback
    {
        /// <summary>
        /// Called by the Connection Manager to the client to send a message to the client.
        /// </summary>
        /// <param name="messageId">Unique message id.</param>
        /// <param name="xmlMessage">String XML message to be sent to client.</param>
        [OperationContract(IsOneWay = true)]
        void OnMessage(long messageId, string xmlMessage);

        /// <summary>
        /// Called by the Connection Manager to the client to send a response message to the client.
        /// </summary>
        /// <param name="messageId">Unique message id</param>
        /// <param name="messageType">Message Type</param>
        /// <param name="xmlMessage">String XML message to be sent to client.</param>
        [OperationContract(IsOneWay = true)]
        void OnResponse(long messageId, int messageType, string xmlMessage);

        /// <summary>
        /// Called by the Connection Manager to notify remote client of a file to be uploaded.
        /// </summary>
        /// <param name="messageId">Unique message id.</param>
        /// <param name="fileGuid">The Guid representing the file being uploaded.  Used to associate chunks of the file.</param>
        /// <param name="fileName">The name of the file being uploaded.</param>
        [OperationContract(IsOneWay = true)]
        void OnUploadFile(long messageId, Guid fileGuid, string fileName);

        /// <summary>
        /// Called by the Connection Manager to notify remote client of a file to be downloaded.
        /// </summary>
        /// <param name="messageId">Unique message id.</param>
        /// <param name="fileGuid">The Guid representing the file being downloaded.  Used to associate chunks of the file.</param>
        /// <param name="fileName">The name of the file being downloaded.</param>
        [OperationContract(IsOneWay = true)]
        void OnDownloadFile(long messageId, Guid fileGuid, string fileName);
        /// <summary>
        /// Called by the Connection Manager to notify remote client that the connections is closing.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnConnectionClosing();
    }
}
