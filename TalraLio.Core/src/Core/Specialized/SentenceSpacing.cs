namespace TalraLio.Specialized.DataContracts
{
    /// <summary>
    /// The number of spaces put between sentences in a transcription.
    /// </summary>
    public enum SentenceSpacing
    {
        OneSpace = 0,
        TwoSpaces = 1
    }
}
