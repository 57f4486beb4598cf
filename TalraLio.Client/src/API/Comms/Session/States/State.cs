namespace TalraLio.Client.API.Comms.Session.States
{
    /// <summary>
    /// Where the session stands: connecting, connected to the server, signed in, up and running, or working
    /// offline.
    /// </summary>
    public enum State
    {
        Connecting,
        Connected,
        Authenticated,
        Up,
        Offline
    }
}
