namespace TalraLio.NetCommon
{
    /// <summary>
    /// The type of datasource to access while merging the letter.
    /// </summary>
    public enum DataSourceType
    {
        /// <summary>
        /// Use the generic data source which are specified in a csv file.
        /// </summary>
        TalraLioDataValues = 0,

        /// <summary>
        /// Use the session item record values of a session.
        /// </summary>
        TalraLioSessionData = 1,

        /// <summary>
        /// Use the session item record values of a session item.
        /// </summary>
        TalraLioSessionItemData = 2,
    }

}
