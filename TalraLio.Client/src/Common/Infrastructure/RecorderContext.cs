namespace TalraLio.Client.Common.Infrastructure
{
    /// <summary>
    /// The layout the Recorder is in: processing a live dictation, previewing one, reviewing an
    /// import, the small mini recorder, or full screen.
    /// </summary>
    public enum RecorderContext
    {
        LiveProcess,
        Preview,
        ImportReview,
        Mini,
        Fullscreen
    }
}
