namespace TalraLio.Client.API.Comms.Session
{
    /// <summary>
    /// What the server told the session when it signed in; null until the connection is first up.
    /// </summary>
    public class SessionInfo
    {
        public UserInfo UserInfo { get; set; }

        public States.State State { get; set; }
    }
}
