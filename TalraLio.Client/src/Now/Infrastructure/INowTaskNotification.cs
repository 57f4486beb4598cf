namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// Shows notifications about Now tasks outside the task window.
    /// </summary>
    public interface INowTaskNotification
    {
        /// <summary>
        /// While set, no notification is shown.
        /// </summary>
        bool NotificationsOff { get; set; }

        void RaiseNotification(NotificationType type, string title, string text);
    }
}
