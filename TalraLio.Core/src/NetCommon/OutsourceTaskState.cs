namespace TalraLio.NetCommon
{
    using System;

    /// <summary>
    /// It captures all the outsource states
    /// If new states are added, update the Sql View vw_localTasks accordingly.
    /// </summary>
    [Serializable()]
    public enum OutsourceTaskState
    {
        /// <summary>
        /// N/A - outsource component not in the workflow chain.
        /// </summary>
        NotApplicable = 0,

        /// <summary>
        /// Pending - transcription is not yet completed.
        /// </summary>
        Pending = 1,

        /// <summary>
        /// Downloaded - transcription has been completed and been preprocessed.
        /// </summary>
        Downloaded = 2,

        /// <summary>
        /// Failure - It cannot be outsourced 
        /// </summary>
        Failed = 3,

        /// <summary>
        /// Checked/Finalised - transcription has been reviewed and completed.
        /// </summary>
        Finalised = 4,

        /// <summary>
        /// Pending Submission - transcription is pending to be submitted to the agency.
        /// </summary>
        PendingSubmission = 5,

        /// <summary>
        /// Deleted
        /// </summary>
        Deleted = 6
    }
}
