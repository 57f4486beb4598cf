/*
 * Order for prioritising tasks: transcription before correction, or submitted date.
 */
namespace TalraLio.Core
{
    public enum TaskPrioritisation
    {
        TranscriptionBeforeCorrection,
        SubmittedDate
    }
}
