using System;


namespace TalraLio.NetCommon
{
    /// <summary>
    /// The state of the external task.
    /// </summary>
    [Serializable()]
    public enum ExternalTaskState
    {
        /// <summary>
        /// No state value
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The task is sent to the external vendor but no updates are received from the vendor.
        /// </summary>
        Sent = 1,

        /// <summary>
        /// The task is completed and can be received in oyster.
        /// </summary>
        Complete = 2,

        /// <summary>
        /// The task is failed to send to the vendor due to exception.
        /// </summary>
        Failed = 3,
    }
}
