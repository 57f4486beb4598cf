namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Encapsulates the child name profiling field.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class ChildNameField : ProfilingFieldBase
    {
        // Overrides
        public override string GetID()
        {
            // Fixed ID naming the child name field type.
            return "profiling_childname";
        }
    }
}
