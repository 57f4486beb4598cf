/*
 * Maps folder kinds to integer codes held as constants. The private constructor prevents
 * instances, so the class acts only as a home for the codes.
 */
namespace TalraLio.NetCommon
{
	/// <summary>
	/// Summary description for TalraLioFolders.
	/// </summary>
	public class TalraLioFolderTypes 
	{
		public const int WIP					= 1;
		public const int DeptAdmin				= 2;
		public const int CompanyWIPs			= 3;
		public const int Alerts					= 4;
		public const int Reports				= 5;
		public const int Servers				= 6;
		public const int Departments			= 7;
		public const int Department				= 8;
		public const int Users					= 9;
		public const int Usergroup				= 10;
		public const int User					= 11;
		public const int Workgroups				= 12;
		public const int Rules					= 13;
		public const int States					= 14;
		public const int Priorities				= 15;
		public const int Workflows				= 16;
		public const int Workflow				= 17;
		public const int Drafts					= 18;
		public const int Outbox					= 19;
		public const int CompletedItems			= 20;
		public const int DeletedItems			= 21;
		public const int SecretaryFolders		= 22;
		public const int SysAdmin				= 23;
		public const int PersonalDest			= 24;
		/// <summary>
		/// No constant uses 25. SubmittedTasks follows PersonalDest at 26.
		/// </summary>
		public const int SubmittedTasks			= 26;
		/// <summary>
		/// LocalFolder sits apart at 99, so a range check over 1 to 26 does not include it.
		/// </summary>
		public const int LocalFolder			= 99;

		private TalraLioFolderTypes()
		{
		}
	}
}
