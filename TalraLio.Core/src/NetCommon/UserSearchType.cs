namespace TalraLio.NetCommon
{
    /// <summary>
    /// Specifies the various types of User lookup available
    /// </summary>
    public enum UserSearchType
    {
        /// <summary>
        /// Zero is Now, so an unset search type reads as Now.
        /// </summary>
        Now = 0,
        ImportVoiceTasks = 1,
        EditUserRelationships = 2
    }
}
