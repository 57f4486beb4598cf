namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Encapsulates the notes profiling field.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class NotesField : ProfilingFieldBase
    {
        // Overrides
        public override string GetID()
        {
            // Fixed ID naming the notes field type.
            return "profiling_notes";
        }
    }
}
