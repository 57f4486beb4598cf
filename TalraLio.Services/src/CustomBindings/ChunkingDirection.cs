namespace TalraLio.Services.CustomBindings
{
    /// <summary>
    /// The direction in which an operation's stream is sent in chunks.
    /// </summary>
    public enum ChunkingDirection
    {
        Upload,
        Download
    }
}
