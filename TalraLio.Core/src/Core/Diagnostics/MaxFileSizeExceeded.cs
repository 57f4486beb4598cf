namespace TalraLio.Core.Diagnostics
{
    /// <summary>
    /// Delegate to handle max file size exceeded event.
    /// </summary>
    public delegate void MaxFileSizeExceeded();
}
