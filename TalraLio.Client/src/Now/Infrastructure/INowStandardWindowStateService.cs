namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// Tells the host whether the standard Now task window is open.
    /// </summary>
    public interface INowStandardWindowStateService
    {
        /// <summary>
        /// Whether the Now task window is open; with raiseNotification, the user is also told and can
        /// bring it to the front.
        /// </summary>
        bool IsNowTaskOpen(bool raiseNotification = false);
    }
}
