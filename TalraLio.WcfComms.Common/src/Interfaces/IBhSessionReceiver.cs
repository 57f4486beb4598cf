using System.Runtime.InteropServices;

namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Callbacks the implementer can provide to receive and send messages to and from the client.
    /// </summary>
    [ComVisible(true)]
    [Guid("7D8BEE1A-C993-4DC3-A91F-CB19A2278373")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBhSessionReceiver
    {
        /// <summary>
        /// Called when a user has connected
        /// </summary>
        /// <param name="connectionId">The key associated with the connection</param>
        void OnConnected(int connectionId);

        /// <summary>
        /// Called when a user failed to connect
        /// </summary>
        /// <param name="connectionId">The key associated with the connection</param>
        void OnConnectionFailed(int connectionId);

        /// <summary>
        /// Called when the connection is to be authenticated
        /// </summary>
        /// <param name="connectionId">The key associated with the connection</param>
        /// <param name="userid">The user ID of the person logging in</param>
        /// <param name="domain">The domain name requested within login</param>
        /// <param name="usersid">The SID of the user if availible otherwise a GUID</param>
        /// <param name="userGuid">The Global Unique Key</param>
        void OnAuthenticate(int connectionId, string userid, string domain, string usersid, string userGuid);

        /// <summary>
        /// Called when a message has been received for the client
        /// </summary>
        /// <param name="connectionId">The key associated with the connection</param>
        /// <param name="messageId">The message ID used to distinguish the message from other messages</param>
        /// <param name="messageType">The type of message to be sent to the client</param>
        /// <param name="message">The string message to be sent</param>
        void OnMessageReceived(int connectionId, long messageId, int messageType, string message);

        /// <summary>
        /// Called when a response has been received for the client
        /// </summary>
        /// <param name="connectionId">The key associated with the connection</param>
        /// <param name="messageId">The message ID used to distinguish the message from other messages</param>
        /// <param name="messageType">The type of message to be sent to the client</param>
        /// <param name="message">The string message to be sent</param>
        void OnResponseReceived(int connectionId, long messageId, int messageType, string message);

        /// <summary>
        /// Called when progress information needs to be updated with the GUI
        /// </summary>
        /// <param name="connectionId">The key associated with the connection</param>
        /// <param name="messageId">The message ID used to distinguish the message from other messages</param>
        /// <param name="messageType">The type of message to be sent to the client</param>
        /// <param name="fileType">Where the file has come from, Exe DLL, Image.</param>
        /// <param name="fileSize">Size of the file being transfered.</param>
        /// <param name="transferred">Amount of the file transfered.</param>
        /// <param name="downloading">True for a downloading file, false for an uploading file.</param>
        void OnFileProgress(
            int connectionId,
            long messageId,
            int messageType,
            int fileType,
            long fileSize,
            long transferred,
            bool downloading);

        /// <summary>
        /// This is called with server details, such as the reply to a ServerDetails command. The
        /// wrapper forwards it without a connection id.
        /// </summary>
        void OnServerInfo(string serverInfo);
    }
}
