namespace TalraLio.NetCommon
{
    /// <summary>
    /// Specifies the instance of TalraLio Enterprise.
    /// </summary>
    public enum TalraLioEdition
    {
        /// <summary>
        /// Zero is Standard, so an unset edition value reads as Standard.
        /// </summary>
        Standard = 0,
        Healthcare = 1
    }
}
