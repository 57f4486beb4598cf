namespace TalraLio.NetCommon
{
    /// <summary>
    /// WorkflowOptionTypes
    /// </summary>
    public class WorkflowOptionTypes
    {
        /// <summary>
        /// WorkflowOptionTypes
        /// </summary>
        public WorkflowOptionTypes()
        {
        }

    }
}
