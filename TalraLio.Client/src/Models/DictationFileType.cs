namespace TalraLio.Client.Models
{
    /// <summary>
    /// The kind of a task: a dictation with audio (DLP), a task without audio (DLN), or a
    /// verification task.
    /// </summary>
    public enum DictationFileType
    {
        DLP,
        DLN,
        Verification,
        ExplicitVerification
    }
}
