namespace TalraLio.Client.Infrastructure.States
{
    /// <summary>
    /// What the recorder is doing.
    /// </summary>
    public enum State
    {
        Stopped,
        Playing,
        Recording
    }
}
