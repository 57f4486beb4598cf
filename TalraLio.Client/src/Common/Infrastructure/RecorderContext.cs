namespace TalraLio.Client.Common.Infrastructure
{
    /// <summary>
    /// The layout the Recorder is in: processing a live dictation, previewing one, reviewing an
    /// import, or the small mini recorder.
    /// </summary>
    public enum RecorderContext
    {
        LiveProcess,
        Preview,
        ImportReview,
        Mini
    }
}
