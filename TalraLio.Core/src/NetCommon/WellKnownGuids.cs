/*
 * Declares fixed GUIDs for task states, priorities, groups, reserved and hard-coded folders,
 * symbol folders, icons, workflow targets and a few application-wide identifiers. Each is a static
 * readonly field parsed once from a literal when the class is initialised. The values can be
 * compared with == or Equals, but they cannot act as constants in switch labels or attribute
 * arguments.
 */
using System;

namespace TalraLio.NetCommon
{
	/// <summary>
	/// Well Known GUIDs. Make sure to syn with TalraLio.NetCommon.Database.Guids.cs
	/// </summary>
	public static class WellKnownGuids
	{
		/*
		 * Well-Known GUIDS
		 */

		public readonly static Guid Null				= Guid.Empty;

        // State ISymbol Guids
        public readonly static Guid Draft = new Guid("2A64C393-FDBB-4F69-AEA0-22D28970AE52");
        /// <summary>
        /// Send and Sent are distinct state GUIDs. TaskState has a Send member but no Sent member.
        /// </summary>
        public readonly static Guid Send = new Guid("6F1D90E9-838D-4891-8982-597F1AD97790");
        public readonly static Guid Sent = new Guid("8EDCC8A6-287F-4D04-87C4-0946179A9810");
        public readonly static Guid Pending = new Guid("D2DE4F09-128C-4317-A2FB-0B19FDAD8DA3");
        public readonly static Guid InProgress = new Guid("1A9E7C6A-1B90-446C-9259-6BD6D7C08925");
        public readonly static Guid Complete = new Guid("AC3D306B-4B28-4E14-8A8C-4113D94ADCD5");
        public readonly static Guid Deleted = new Guid("8F2DB7EC-6B9B-4D54-86BC-23140AE55808");
        /// <summary>
        /// These state GUIDs are literals set here, while TaskState takes its values from
        /// PelriRo.DictationState. Comparing a state across the two relies on those sources holding
        /// the same values.
        /// </summary>
        public readonly static Guid Archived = new Guid("94B11655-1230-49C9-97B2-79C0307D3B6D");

		// Dept Priority Guids
        public readonly static Guid Low = new Guid("75C520EA-DAB4-4DCA-9E47-CB2A0D2D2D81");
        public readonly static Guid Normal = new Guid("40C49FD7-8A6D-4918-8EF0-24927FD5BBDE");
        /// <summary>
        /// Low, Normal and High are ordered only by declaration. GUIDs carry no ordering, so
        /// ranking priorities needs a separate mapping.
        /// </summary>
        public readonly static Guid High = new Guid("CA72FE7E-69D7-4D39-87CD-4CCD9BB910FC");

		// Department Guids 
        public readonly static Guid AllSecsGroup = new Guid("79807F5E-0302-4B7F-B062-DE4ECC060D2C");
        public readonly static Guid AllFesGroup = new Guid("8DBC8B07-F1BE-4D34-8EAC-2E7CB8126913");
        /// <summary>
        /// The department groups here and the system user groups below are separate GUIDs, and none
        /// is derived from another.
        /// </summary>
        public readonly static Guid AllUsersGroup = new Guid("C5A669C6-BB91-47B8-AB11-A44961BBC2FD");

		// System User Groups
        public readonly static Guid AllDepAdminsGroup = new Guid("4C5E71B8-E2D0-445D-9A3A-19E6580845B3");
        public readonly static Guid ReportAdminsGroup = new Guid("A74DD5C4-C423-45AD-962F-D5324C6951B2");
        public readonly static Guid SystemAdminsGroup = new Guid("7F8E6194-C552-4D1A-A5BB-1DCF3B0B60E3");
        public readonly static Guid AllAdminsGroup = new Guid("97C173AE-2630-4E60-A353-1E517B7A95D1");
        public readonly static Guid SpeechRecognitionGroup = new Guid("36F25349-8874-45F2-863C-62B07BD9A01B");
        public readonly static Guid Dict8Group = new Guid("B7C60F8D-C05F-4AFA-BEB9-2ED8DFC35E68");

		// Reserved Folders
        public readonly static Guid CwpGrpFolder = new Guid("32BCF4A6-15B5-41A7-88E3-BF8E061B95D4");
        public readonly static Guid SecsFolder = new Guid("E38F4461-1DF1-11D5-80CF-0001029CEFFB");
        public readonly static Guid LocalFolders = new Guid("F84CF6F4-4354-4D8E-ADEB-7F308879908A");
        public readonly static Guid DraftFolder = new Guid("CB79328D-5DF9-4A9D-9C09-26986E0960AA");
        public readonly static Guid OutboxFolder = new Guid("AB5BC4E6-FC06-4CF9-A564-67E78FF05554");
        public readonly static Guid WipFolder = new Guid("05DB9DBF-99DF-472F-98C7-002878B2EC8F");
        public readonly static Guid CompletedFolder = new Guid("B4675514-B20B-4AE2-BC29-3F4E2BCE513A");
        public readonly static Guid DeletedFolder = new Guid("99EC66C7-3B25-4858-8774-56BCF46916C0");
        /// <summary>
        /// This is the same literal as SecsFolder, so a test against either name matches the same
        /// folder identifier.
        /// </summary>
        public readonly static Guid SecretariesFolder = new Guid("E38F4461-1DF1-11D5-80CF-0001029CEFFB");
        public readonly static Guid WorkAdminFolder = new Guid("7D5ED304-0D79-4918-8EEC-7557A2ECC66A");
        public readonly static Guid CwpFolder = new Guid("285A5381-D736-11D4-8077-0001029CEFFB");
        public readonly static Guid ReportFolder = new Guid("679B7201-37FC-11D5-80F4-0001029CEFFB");
        public readonly static Guid AlertsFolder = new Guid("CE8C2672-7CA9-4465-B9E2-D3FE7C1AC3E1");
        public readonly static Guid SysAdminFolder = new Guid("1AA652BC-E08E-4B51-BDD4-011CE3410F4B");

		// Hard Coded System Folders
        public readonly static Guid DepartmentsFolders = new Guid("5D0E5B74-0AD6-45C2-BA0B-32914AA04B4D");
        /// <summary>
        /// RulesFolder is written with some lower-case hex digits. Guid parsing ignores case, so
        /// the value is unaffected.
        /// </summary>
        public readonly static Guid RulesFolder = new Guid("1C648CB5-0C80-46bc-B8DC-BC68FA8BF425");
        public readonly static Guid UsersFolders = new Guid("8086E49D-F2F5-4D95-B457-D64F40684E5A");
        public readonly static Guid AdminFolders = new Guid("F4C1D09B-3A16-455C-A06F-D65E5DF24DAC");
        public readonly static Guid PersonalDestFolders = new Guid("1DC5A73F-AE34-4EDD-9294-F1CAEB7E34CF");
		// these folders dont exist in database 
        public readonly static Guid AllDepartments = new Guid("3AE6769C-323A-47DD-8385-C42529102AF3");
        /// <summary>
        /// AllUsers, like AllDepartments, names a folder absent from the database. A lookup by this
        /// GUID in stored folder data therefore finds nothing.
        /// </summary>
        public readonly static Guid AllUsers = new Guid("528589FA-EB75-4189-BC5D-F21DC042F62F");

		// Symbol Folders
        public readonly static Guid Priority = new Guid("D8DF8911-92DD-4C47-A347-E96BCDA94175");
        public readonly static Guid State = new Guid("34A1CA56-2979-4010-B1AF-DAABCF769114");
        public readonly static Guid TranscriptionTextId = new Guid("91ACE519-C9CA-4DC2-B58C-A16F3031E5F2");

        public readonly static Guid Empty				= Guid.Empty;
        public readonly static Guid DaFoldersIcon		= new Guid("9691F779-7F98-4CAF-9465-676A41790216");
        public readonly static Guid DepartmentIcon		= new Guid("CB4F38DF-EA8F-4FAE-A34B-52A40A967123");
        public readonly static Guid UserFoldersIcon		= new Guid("00FE66CD-0FB3-42D5-995B-F43349B19556");

        /*
         * Private rights / rules options
         */
        public readonly static Guid PersonalFolderSymbol		= new Guid("9D46A078-4AD4-4c67-8DA2-9E8D0CB62ACD");
        /// <summary>
        /// DefaultRightsIcon and PersonalFolderSymbol belong to the rights and rules options, not
        /// to the local icon group below.
        /// </summary>
        public readonly static Guid DefaultRightsIcon			= new Guid("24439005-3427-493C-8658-323DF1CB3BF2");
        
    	/*
		 * Local Icon Guids.
		 */
		public readonly static Guid AttachmentIcon              = new Guid("DE6201C7-CA88-41B9-A039-1EC776B69443");
		public readonly static Guid TaskAttachmentIcon          = new Guid("B9E48073-5F74-41B0-A526-919B4C4598B7");
        public readonly static Guid TaskFolderObjectsQuery      = new Guid("FDBC8D71-B51E-465c-9C8D-F6CDA4E3F10A");
        public readonly static Guid TranscriptionServer         = new Guid("EF16B8CC-EB96-4E22-A8AB-0B6E31CFF1FB");
        
        //For Workflows
        public readonly static Guid WorkflowEscalateUser        = new Guid("15472509-AD62-4134-AED1-70781D7C0F80"); // GUID of a username to escalate to
        /// <summary>
        /// These are GUID markers. They are separate from the string keys confidential and
        /// customdestination in BHTaskAttributes.
        /// </summary>
        public readonly static Guid ConfidentialWorkflowDest    = new Guid("A267C1F6-5D27-41D7-AE7F-1E8F3D279056");
        public readonly static Guid CustomDestinationWorkflow   = new Guid("C9229C3B-4D89-402A-883B-A96FB7823609");


        // Not really anything to do with objects but I cant think where to put it....
        public readonly static Guid ApplicationMutex            = new Guid("283EB231-451D-11d5-80FB-0001029CEFFB");
        /// <summary>
        /// LinkLocationGuid, like ApplicationMutex, is a standalone identifier outside the object
        /// groups above.
        /// </summary>
        public readonly static Guid LinkLocationGuid            = new Guid("CDD219A3-0BEC-4C6C-96D9-E6D5DF72FD74");
	}
}
