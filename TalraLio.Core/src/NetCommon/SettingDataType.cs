namespace TalraLio.NetCommon
{
    /// <summary>
    /// Flags specifying the type of data held by the registry or mmsettings configuration file - not used anymore
    /// </summary>
    /// <remarks>
    /// Arguably, this could be removed as the data they represents are not important, values in mmsettings are assumed to be
    /// in the correct format
    /// </remarks>
    public enum SettingDataType
    {
        /// <summary>
        /// Starts at 1, so zero is not a valid data type.
        /// </summary>
        Int = 1,
        Float = 2,
        Long = 3,
        Double = 4,
        Char = 5,
        Bool = 6,
        String = 7
    }
}
