/*
 * Provides string constants for database element names and for task custom attribute names, so
 * that code building and parsing the database XML uses identical spellings. XML element names are
 * case-sensitive. The values mix capitalised collection names such as Folders with lower-case item
 * names such as folder, so a pair can differ in more than a trailing s.
 */
namespace TalraLio.NetCommon
{
	/// <summary>
	/// Tag names used in the xml description of the database.
	/// </summary>
	public class XmlDbElementNames
	{
		public const string Icons				= "Icons";
		public const string Icon				= "icon";
		public const string Folders				= "Folders";
		public const string Folder				= "folder";
		public const string Groups				= "Groups";
		public const string Group				= "group";
		public const string User				= "user";
		public const string Users				= "Users";
		public const string Properties			= "Properties";
		public const string Property			= "Property";
        public const string PropertyValue       = "PropertyValue";
		/// <summary>
		/// PropertyValues is propertyvalues, in lower case, while Property and PropertyValue are
		/// capitalised. The collection name is therefore not the item name plus s.
		/// </summary>
		public const string PropertyValues		= "propertyvalues";
		public const string Columns				= "Columns";
		public const string Column				= "Column";
		public const string Data				= "Data";
		public const string DataItem			= "DataItem";
		public const string Triggers			= "Triggers";
		public const string Trigger				= "Trigger";
		public const string Permissions			= "Permissions";
		public const string Permission			= "Permission";
		public const string Views				= "Views";
		public const string View				= "View";
		public const string Destinations		= "Destinations";
		public const string Destination			= "Destination";
		public const string Members				= "Members";
		public const string Member				= "Member";
		public const string Rules				= "Rules";
		public const string Rule				= "Rule";
		public const string Task				= "Task";
        public const string Workflow            = "Workflow";
        public const string Workflows           = "Workflows";
        public const string UserWorkflows       = "userworkflows";
        public const string UserDetails         = "userdetails";
        public const string UserData            = "userdata";
        public const string WorkflowGroups      = "workflowgroups";
        /// <summary>
        /// The constant Steps names the element workflowsteps, so the constant name and the element
        /// name differ.
        /// </summary>
        public const string Steps               = "workflowsteps";
        public const string WorkflowGuid        = "workflowguid";
        public const string WorkflowStepGuid    = "workflowstepguid";
        public const string WorkflowStepStates  = "workflowstepstates";
        public const string WorkflowStepDests   = "workflowstepdestinations";
		public const string Authentication		= "authentication";
		public const string MemberOf			= "MemberOf";
		public const string Secretaries			= "Secretaries";
		public const string WIP					= "WIP";
		public const string Rights				= "Rights";
		public const string Tables				= "Tables";
		public const string TelephonyUsers		= "TelephonyUsers";
		public const string GroupList			= "GroupList";		// Union with WIP
		public const string GroupList2			= "GroupList2";		// Intersect with WIP
		public const string ViewList			= "ViewList";
		/// <summary>
		/// worksforlist and worksforlist2 are lower case, unlike GroupList and GroupList2.
		/// </summary>
		public const string WorksForList		= "worksforlist";
		public const string WorksForList2		= "worksforlist2";
		public const string SearchResults		= "SearchResults";
		public const string OpenTaskSearchResults= "OpenTaskSearchResults";
        public const string Bookmarks            = "Bookmarks";
        /// <summary>
        /// Bookmark names the element taskbookmark, not the singular of Bookmarks.
        /// </summary>
        public const string Bookmark             = "taskbookmark";
		
	}

	/// <summary>
	/// Custom attribute names used on tasks.
	/// </summary>
	public class BHTaskCustomAttributes
	{

		public const string	StepDescription			= "stepdesc";
		public const string	RequestedDeadline		= "requested_deadline";
		/// <summary>
		/// FormInstanceId has the mixed-case value BHFormInstanceId, unlike the lower-case step and
		/// deadline keys.
		/// </summary>
		public const string FormInstanceId			= "BHFormInstanceId";
		/// <summary>
		/// The value begins with an underscore, and a lookup must include it to match.
		/// </summary>
		public const string ExternalId				= "_externalIdProfile"; //List task
	}
}
