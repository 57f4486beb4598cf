using System.Runtime.InteropServices;
using TalraLio.WcfComms.Common;

namespace TalraLio.WcfComms.Common
{
    /// <summary>
    /// Specifies the types of messages that pass between the client and server.
    /// </summary>
    [ComVisible(true)]
    public enum Command
    {
        /// <summary>
        /// The message should be discarded. This value is Not used by the product.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// A general message, that is sent between the client and server that does not require a reply.
        /// </summary>
        Generic = 1,
        /// <summary>
        /// Sent by the client to logon to the server application.
        /// </summary>
        Logon = 2,
        /// <summary>
        /// Sent by the client to request the full state from the server. This message is only supported in the .Net version.
        /// </summary>
        Resync = 3,
        /// <summary>
        /// Sent by the client to request the details of the server version.
        /// </summary>
        ServerDetails = 4
    };
}
