namespace TalraLio.NetCommon
{
    /// <summary>
    /// Maps Outsourcing Agency.
    /// </summary>
    /// <remarks>
    /// Map to WorkflowSettings.OutsourcingAgency Types.
    /// </remarks>
    public enum OutsourcingAgency
    {
        /// <summary>
        /// Values must match the agency types in workflow settings; Dict8 is zero, so an unset
        /// value reads as Dict8.
        /// </summary>
        Dict8 = 0,
        MModal = 1,
        Generic = 2,
        MModalFFT = 3,
        ScribeTECH = 4
    }
}
