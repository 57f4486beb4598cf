namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// The kind of a Now task notification.
    /// </summary>
    public enum NotificationType
    {
        Warning
    }
}
