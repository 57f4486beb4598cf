namespace TalraLio.Client.Models
{
    /// <summary>
    /// Where the transfer of a task's files stands; no caller names a value.
    /// </summary>
    public enum FileTransferState
    {
    }
}
