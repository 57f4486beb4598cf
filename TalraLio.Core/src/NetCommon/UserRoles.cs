namespace TalraLio.NetCommon
{
    /// <summary>
    /// The roles a user works in on tasks.
    /// </summary>
    public static class UserRoles
    {
        public const UserRole TaskAuthor = UserRole.Author;
    }
}
