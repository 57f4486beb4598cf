namespace TalraLio.NetCommon
{
	/// <summary>
	/// Summary description for TalraLioGroups.
	/// </summary>
	public class TalraLioGroupTypes 
	{
		/// <summary>
		/// Values 1 and 3 have no entry here.
		/// </summary>
		public const int User			= 2;
		public const int Secretaries	= 4;
		public const int FeeEarners		= 5;
		public const int WorkAdmins		= 6;
		
		private TalraLioGroupTypes()
		{
		}
	}
}
