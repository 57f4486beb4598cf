namespace TalraLio.NetCommon
{
    /// <summary>
    /// Defines the types of workflows used by CapMan
    /// </summary>
    public enum TalraLioWorkflowType
    {
        /// <summary>
        /// Zero is StandardWorkflow, so an unset value reads as a standard workflow.
        /// </summary>
        StandardWorkflow = 0,
        ExternalWorkflow = 1
    }
}
