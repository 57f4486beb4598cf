namespace TalraLio.NetCommon
{
    /// <summary>
    /// Defines ActionID's used to queue up Transcription Jobs
    /// Used as part of NET-1629 Optimising TCS Queues.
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
