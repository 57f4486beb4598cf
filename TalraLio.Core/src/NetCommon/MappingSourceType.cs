namespace TalraLio.NetCommon
{
    /// <summary>
    /// Maps the source category
    /// </summary>
    public enum MappingSourceType
    {
        /// <summary>
        /// Starts at 1, so zero is not a valid source type.
        /// </summary>
        PhilipsDPMDevice = 1,
        MModalPriority = 2
    }
}
