namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// How a task's priority escalates.
    /// </summary>
    public class EscalateIndicator
    {
        /// <summary>
        /// A TalraLio.NetCommon.EscalateType value.
        /// </summary>
        public int Id { get; set; }
    }
}
