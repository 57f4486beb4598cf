namespace TalraLio.NetCommon
{
    /// <summary>
    /// Defines user types and values used to set the EsUserType in esUsers.
    /// </summary>
    /// 
    /// <remarks>
    /// Values are flags so they need to be multiples of 2.
    /// 
    /// </remarks>
    public enum UserType
    {
        /// <summary>
        /// OldADUser.
        /// </summary>
        OldADUser = 0,

        /// <summary>
        /// Standard User.
        /// </summary>
        StandardUser = 2,

        /// <summary>
        /// AdminUser
        /// </summary>
        AdminUser = 4,

        /// <summary>
        /// SystemUser
        /// </summary>
        SystemUser = 8,

        /// <summary>
        /// Server
        /// </summary>
        // Match AccountType where this lives now and keep.
        Server = 16,

        // Service
        // See TalraLio SwanServiceAccountManager.aspx, these all really only a single account, so could be changed to a single flag 
        Service = 32,

        /// <summary>
        /// Next free bit is 128 for any new type.
        /// </summary>
        ExternalUser = 64,
    }
}
