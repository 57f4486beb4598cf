using System;
using TalraLio.Client.API.Comms.Session;

namespace TalraLio.Client.API
{
    /// <summary>
    /// The user's session with the server, handed in by the client application: its services, the
    /// signed-in user and the connection's changes.
    /// </summary>
    public interface ISession
    {
        SessionInfo SessionInfo { get; }

        event EventHandler<ConnectionStatusChangedArgs> ConnectionStatusChanged;

        T GetService<T>();
    }
}
