/*
 * Database error numbers grouped by entity and operation; the User.Delete codes are distinct
 * values for outstanding tasks, folders, groups and files.
 */
namespace TalraLio.NetCommon
{
    public static class DatabaseErrors
    {
        public static class User
        {
            public static class Delete
            {
                public const int TasksOutstanding = 99950015;
                public const int FoldersOutstanding = 99950025;
                public const int GroupsOutstanding = 99950026;
                public const int FilesOutstanding = 99950027;
            }
        }
    }
}
