/*
 * Event data for ISession.ConnectionStatusChanged, holding the status the connection moved to.
 */
using System;

namespace TalraLio.Client.API.Comms.Session
{
    /// <summary>
    /// The connection's new status.
    /// </summary>
    public class ConnectionStatusChangedArgs : EventArgs
    {
        public ConnectionStatusChangedArgs(ConnectionStatus connectionStatus)
        {
            ConnectionStatus = connectionStatus;
        }

        /// <summary>
        /// Get-only, so every handler sees the same value.
        /// </summary>
        public ConnectionStatus ConnectionStatus { get; }
    }
}
