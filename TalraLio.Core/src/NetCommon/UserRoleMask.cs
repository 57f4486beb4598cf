namespace TalraLio.NetCommon
{
    /// <summary>
    /// The roles that open a feature: a user holding any one of them may use it.
    /// </summary>
    public static class UserRoleMask
    {
        /// <summary>
        /// Authors and the secretaries who create tasks for them.
        /// </summary>
        public const UserRole CanUseNow = UserRole.Author | UserRole.Secretary | UserRole.SuperSecretary;
    }
}
