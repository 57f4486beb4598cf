namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Encapsulates the date profiling field.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class DateField : ProfilingFieldBase
    {
        public DateField()
            : base()
        {
            //Default visible in this case is false.
            this.Visible = false;
        }

        public override string GetID()
        {
            return "profiling_datetime";
        }
    }
}
