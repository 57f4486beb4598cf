/*
 * Names the custom profiling attributes as string constants, each prefixed with profiling_, so
 * code that writes a profile and code that reads it agree on every key.
 */
namespace TalraLio.NetCommon
{
	/// <summary>
	/// TalraLio DB Profiling Custom Attributes
	/// </summary>
	public class BHProfilingAttributes
	{
		public const string DocumentType		= "profiling_documenttype";
		public const string ParentName			= "profiling_parentname";
		public const string ParentId			= "profiling_parent_id";
		public const string ChildName			= "profiling_childname";
		public const string ChildId				= "profiling_child_id";
		public const string Notes				= "profiling_notes";
		public const string Location			= "profiling_location";
		public const string Date				= "profiling_datetime";
		/// <summary>
		/// Date and OleDate are separate keys, so a value written under one is not found by reading
		/// the other.
		/// </summary>
		public const string OleDate				= "profiling_ole_datetime";
		public const string WorkflowGuid		= "profiling_workflow_guid";
		public const string PriorityGuid		= "profiling_priority_guid";
		public const string AppointmentId		= "profiling_appointmentid";
		/// <summary>
		/// These values differ from the SessionLevelFields keys of the same names, so the two sets
		/// of session keys cannot be swapped for each other.
		/// </summary>
		public const string SessionName			= "profiling_talralio_session_name";
		public const string SessionDate			= "profiling_talralio_session_date";
		public const string AppointmentTime		= "profiling_appointment_time";
		public const string CdsOpaId			= "profiling_cds_opa_id";
	}
}
