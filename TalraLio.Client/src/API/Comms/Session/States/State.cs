namespace TalraLio.Client.API.Comms.Session.States
{
    /// <summary>
    /// Where the session stands: connecting, up (connected and signed in), or working offline.
    /// </summary>
    public enum State
    {
        Connecting,
        Up,
        Offline
    }
}
