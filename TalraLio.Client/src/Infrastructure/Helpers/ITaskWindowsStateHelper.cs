namespace TalraLio.Client.Infrastructure.Helpers
{
    /// <summary>
    /// Tells which of the client's task windows are open.
    /// </summary>
    public interface ITaskWindowsStateHelper
    {
        /// <summary>
        /// Whether any task window is open; the standard Now task window is left out when asked.
        /// </summary>
        bool IsATaskOpen(bool ignoreStandardWindow);

        bool IsStandardNowTaskOpen();
    }
}
