namespace TalraLio.NetCommon
{
    /// <summary>
    /// Defines ActionID's used to queue up Transcription Jobs
    /// Used as part of Optimising TCS Queues.
    /// </summary>
    public enum TranscriptionJobType
    {
        /// <summary>
        /// Contains transcription corrections
        /// </summary>
        Correction = 0,

        /// <summary>
        /// Contains transcriptions
        /// </summary>
        Transcription = 1
    }
}
