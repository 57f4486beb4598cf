namespace TalraLio.Core
{
    /// <summary>
    /// The direction of a chunked file transfer between client and server.
    /// </summary>
    public enum FileTransferMode
    {
        Upload,
        Download
    }
}
