namespace TalraLio.NetCommon
{
	public enum TalraLioFolderType
    {
        /// <summary>
        /// Values are stored ids; 25 is unused, so add new kinds with fresh numbers rather than
        /// filling gaps or renumbering.
        /// </summary>
        WIP = 1,         // User Folder
        DeptAdmin = 2,   // Department Folder
        CompanyWIPs = 3, // Department WIPs Folder
        Alerts = 4,
        Reports = 5,
        Servers = 6,     // System Folder
        Departments = 7, // System/Company Folder
        Department = 8,  // Department Folder
        Users = 9,       // System/Company Folder
        Usergroup = 10,  // Usergroup Folder
        User = 11,       // User Folder
        Workgroups = 12,
        Rules = 13,
        States = 14,
        Priorities = 15,
        Workflows = 16,
        Workflow = 17,
        Drafts = 18,     // User Folder
        Outbox = 19,     // User folder
        CompletedItems = 20,
        DeletedItems = 21,
        SecretaryFolders = 22,
        SysAdmin = 23,
        PersonalDest = 24,
        SubmittedTasks = 26,        
        AuthorsTasksForAuthor = 27, // User folder, Admin icon normally, e.g. normal components of CapMan or system option
        AuthorsTasksForSecretary = 28, // Secretaries User folder, security uses author, admin icon normally
        /// <summary>
        /// LocalFolder stands apart at 99, outside the sequential range used by server folder
        /// types.
        /// </summary>
        LocalFolder = 99
    }
}
