namespace TalraLio.NetCommon
{
    /// <summary>
    /// Specifies the module of TalraLio Enterprise.
    /// </summary>
    public enum TalraLioModule
    {
        /// <summary>
        /// Unknown is zero; 1 is not used here, though TalraLioApplication uses 1 for Hub.
        /// </summary>
        Unknown = 0,
        CapMan = 2,
        Now = 3,
        NowDesigner = 4
    }
}
