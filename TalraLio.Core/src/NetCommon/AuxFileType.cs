namespace TalraLio.NetCommon
{
    /// <summary>
    /// Enumerates the task aux file types.
    /// </summary>
	public static class AuxFileType
    {
        /// <summary>
        /// Indicates an attachment.
        /// </summary>
        public const int Attachment = 0;
        /// <summary>
        /// Indicates a reference file.
        /// </summary>
        public const int Reference = 1;
        /// <summary>
        /// Indicates a transcription
        /// </summary>
        public const int Transcription = 2;
        /// <summary>
        /// Used for managing transcription indexing.
        /// </summary>
        public const int TranscriptionIdx = 3;
        /// <summary>
        /// Used for managing transcription correction data.
        /// </summary>
        public const int TranscriptionCda = 4;
        /// <summary>
        /// Indicates notes on the task.
        /// </summary>
        public const int Notes = 5;
    }
}
