/*
 * Holds string keys for company attributes and for session-level fields. Each is a const, so its
 * value is inlined into every referencing assembly, and those assemblies must be rebuilt after a
 * change.
 */
namespace TalraLio.NetCommon
{
	/// <summary>
	/// TalraLio Company Types
	/// </summary>
	public class BHCompanyAttributes
	{
		public const string ClientCode		= "ClientCode";
        public const string DepartmentId	= "DepartmentId";
	}

	public class SessionLevelFields
	{
		public const string SessionDate		="TalraLio_Session_Date";
		public const string SessionName		= "TalraLio_Session_Name";
	}
}
