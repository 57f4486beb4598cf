namespace TalraLio.NetCommon
{
    /// <summary>
    /// State of a task.
    /// </summary>
    public enum TalraLioStandardState
    {
        /// <summary>
        /// The task is in draft state.
        /// </summary>
        Draft = 0,
        /// <summary>
        /// The task is in send state.
        /// </summary>
        Send = 1,
        /// <summary>
        /// The task is in sent state.
        /// </summary>
        Sent = 2,
        /// <summary>
        /// The task is in pending state.
        /// </summary>
        Pending = 3,
        /// <summary>
        /// The task is in in progress state.
        /// </summary>
        InProgress = 4,
        /// <summary>
        /// The task is in complete state.
        /// </summary>
        Complete = 5,
        /// <summary>
        /// The task is in the deleted state.
        /// </summary>
        Deleted = 6
    }
}
