namespace TalraLio.Client.API
{
    /// <summary>
    /// Whether the session's connection to the server is up.
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnected,
        Up
    }
}
