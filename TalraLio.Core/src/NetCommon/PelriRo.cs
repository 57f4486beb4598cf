using System;
using System.Collections.Generic;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// GUIDs for general BHBO objects.
    /// </summary>
    public class PelriRo
    {
        #region Static headers
        /// <summary>
        /// Header for system cached query of available states
        /// </summary>
        public static readonly Guid State = new System.Guid("{34A1CA56-2979-4010-B1AF-DAABCF769114}");
        /// <summary>
        /// Header for system cached query of valid priorities
        /// </summary>
        public static readonly Guid Priority = new System.Guid("{D8DF8911-92DD-4C47-A347-E96BCDA94175}");
        /// <summary>
        /// Header for system cached query of all departments
        /// </summary>
        public static readonly Guid AllDepartments = new System.Guid("{3AE6769C-323A-47DD-8385-C42529102AF3}");
        /// <summary>
        /// Header for system cached query of all users
        /// </summary>
		public static readonly Guid AllUsers = new System.Guid("{528589FA-EB75-4189-BC5D-F21DC042F62F}");
        /// <summary>
        /// This is the marker for the node representing the personal folder and not a user's real personal folder.
        /// This marker case is not currently determined by the server as it is contextual to the dealing with a specific user.
        /// </summary>
        [Obsolete("use the Icons.PersonalFolder Guid in this class instead")]
        public static readonly string SymbolicPersonalFolder = "9D46A078-4AD4-4C67-8DA2-9E8D0CB62ACD";

        /// <summary>
        /// A Guid used by external code to identify a a column with the transcription text personalised for some external workflow.
        /// </summary>
        public static readonly Guid TranscriptionTextId = new System.Guid("{91ACE519-C9CA-4DC2-B58C-A16F3031E5F2}");

		/// <summary>
		/// The ID of the QueryService query that gets objects for the tasks folder page on the web client
		/// </summary>
		public static readonly Guid TaskFolderObjectsQuery = new System.Guid("{FDBC8D71-B51E-465c-9C8D-F6CDA4E3F10A}");

        /// <summary>
        /// Name of the mutex used to prevent running multiple instances of the client.
        /// </summary>
        public static readonly Guid ApplicationMutex = new System.Guid("{283EB231-451D-11d5-80FB-0001029CEFFB}");
        #endregion

        #region Static window positioning GUIDs
        /// <summary>
        /// Keys for saved window positions, one per window.
        /// </summary>
        public class WindowPositioning
        {
            /// <summary>
            /// GUID for window positioning information.
            /// </summary>
            public static readonly Guid NowLogin = new Guid("{A57E1DF0-BC27-494B-91F6-E0857F6715B0}");
            /// <summary>
            /// GUID for window positioning information.
            /// </summary>
            public static readonly Guid NowPebble = new Guid("{54D40CAE-8FC3-466D-BC04-EB5D8D49DEDE}");
            /// <summary>
            /// GUID for window positioning information.
            /// </summary>
            public static readonly Guid NowTaskCreation = new Guid("{61E5B0FE-A52B-4A2A-B662-D03E0F38BE94}");
            /// <summary>
            /// GUID for window positioning information.
            /// </summary>
            public static readonly Guid NowWindow = new Guid("{D5C98678-0CEA-44A8-A960-155CE98EBA42}");
            /// <summary>
            /// GUID for Hub window positioning information.
            /// </summary>
            public static readonly Guid HubWindow = new Guid("{E1E3202C-C478-43B0-900A-5AA3F0AEDE0D}");
            /// <summary>
            /// GUID for Hub Recorder window positioning information.
            /// </summary>
            public static readonly Guid HubRecorder = new Guid("{4053BB78-D583-42E4-AAAB-F08FC86E3D38}"); 
            /// <summary>
            /// GUID for Hub Recorder Proofread window positioning information.
            /// </summary>
            public static readonly Guid HubRecorderProofread = new Guid("{1416D29A-14C8-40AE-AF73-DF05323EC3A3}");
            /// <summary>
            /// GUID for Hub Recorder Mini window positioning information.
            /// </summary>
            public static readonly Guid HubRecorderMini = new Guid("{7881D454-1367-461E-9361-E2D663922759}"); 
        }

        #endregion

        #region Dictation States

        /// <summary>
        /// Task state identifiers. Archived is declared but is not in SystemStates, so code that
        /// relies on that list does not treat it as a system state.
        /// </summary>
        public class DictationState
        {
            /// <summary>
            /// GUID for Draft state.
            /// </summary>
            public static readonly Guid Draft = new Guid("{2A64C393-FDBB-4F69-AEA0-22D28970AE52}");
            /// <summary>
            /// GUID for Send state.
            /// </summary>
            public static readonly Guid Send = new Guid("{6F1D90E9-838D-4891-8982-597F1AD97790}");
            /// <summary>
            /// GUID for Sent state.
            /// </summary>
            public static readonly Guid Sent = new Guid("{8EDCC8A6-287F-4D04-87C4-0946179A9810}");
            /// <summary>
            /// GUID for Pending state.
            /// </summary>
            public static readonly Guid Pending = new Guid("{D2DE4F09-128C-4317-A2FB-0B19FDAD8DA3}");
            /// <summary>
            /// GUID for In Progress state.
            /// </summary>
            public static readonly Guid InProgress = new Guid("{1A9E7C6A-1B90-446C-9259-6BD6D7C08925}");
            /// <summary>
            /// GUID for Complete state.
            /// </summary>
            public static readonly Guid Complete = new Guid("{AC3D306B-4B28-4E14-8A8C-4113D94ADCD5}");
            /// <summary>
            /// GUID for Deleted state.
            /// </summary>
            public static readonly Guid Deleted = new Guid("{8F2DB7EC-6B9B-4D54-86BC-23140AE55808}");
            /// <summary>
            /// GUID for Archived state
            /// </summary>
            public static readonly Guid Archived = new Guid("{94B11655-1230-49C9-97B2-79C0307D3B6D}");

            /// <summary>
            /// Returns the list of GUIDs that correspond to the system states. Recognised guids in this list are treated differently in some parts of the system.
            /// </summary>
            public static List<Guid> SystemStates = new List<Guid> { Draft, Send, Sent, Pending, InProgress, Complete, Deleted};

        }
        #endregion

        #region Dictation Priorities

        /// <summary>
        /// Priority identifiers. DefaultPriorities lists them in the order Low, Normal, High,
        /// DueBy.
        /// </summary>
        public class Priorities
        {
            /// <summary>
            /// GUID for Low priority.
            /// </summary>
            public static readonly Guid Low = new Guid("{75C520EA-DAB4-4DCA-9E47-CB2A0D2D2D81}");
            /// <summary>
            /// GUID for Normal priority.
            /// </summary>
            public static readonly Guid Normal = new Guid("{40C49FD7-8A6D-4918-8EF0-24927FD5BBDE}");
            /// <summary>
            /// GUID for High priority.
            /// </summary>
            public static readonly Guid High = new Guid("{CA72FE7E-69D7-4D39-87CD-4CCD9BB910FC}");
            /// <summary>
            /// GUID for DueBy priority.
            /// </summary>
            public static readonly Guid DueBy = new Guid("{9CDA03B3-18B4-4FAD-B86A-247D5AC4165D}");
            /// <summary>
            /// Default priorities
            /// </summary>
            public static readonly Guid[] DefaultPriorities = { Low, Normal, High, DueBy };
        }

        #endregion
        
        #region Hardcoded groups

        /// <summary>
        /// Built-in group identifiers. AllWorkAdmins has the same value as AllDepAdmins, so either
        /// name matches the same group.
        /// </summary>
        public class Groups
        {
            /// <summary>
            /// All security admins group. Should never be removed.
            /// </summary>
            public static readonly Guid AllSecs = new Guid("{79807F5E-0302-4B7F-B062-DE4ECC060D2C}");
            /// <summary>
            /// All FEE EARNERS group. Should never be removed.
            /// </summary>
            public static readonly Guid AllFes = new Guid("{8DBC8B07-F1BE-4D34-8EAC-2E7CB8126913}");
            /// <summary>
            /// All users group. Should never be removed.
            /// </summary>
            public static readonly Guid AllUsers = new Guid("{C5A669C6-BB91-47B8-AB11-A44961BBC2FD}");
            /// <summary>
            /// All department admins group. Should never be removed.
            /// </summary>
            public static readonly Guid AllDepAdmins = new Guid("{4C5E71B8-E2D0-445D-9A3A-19E6580845B3}");
            /// <summary>
            /// Report admins group. Should never be removed.
            /// </summary>
            public static readonly Guid ReportAdmins = new Guid("{A74DD5C4-C423-45AD-962F-D5324C6951B2}");
            /// <summary>
            /// System admins group. Should never be removed.
            /// </summary>
            public static readonly Guid SystemAdmins = new Guid("{7F8E6194-C552-4D1A-A5BB-1DCF3B0B60E3}");
            /// <summary>
            /// All admins group. Should never be removed.
            /// </summary>
            public static readonly Guid AllAdmins = new Guid("{97C173AE-2630-4E60-A353-1E517B7A95D1}");

            /// <summary>
            /// All department admins group. Should never be removed
            /// </summary>
            public static readonly Guid AllWorkAdmins = new Guid("{4C5E71B8-E2D0-445D-9A3A-19E6580845B3}");

            /// <summary>
            /// All company admins group - this contains the department admins group and the system admins group. Should never be removed
            /// </summary>
            public static readonly Guid CompanyAdmins = new Guid("{8FC62F39-E422-4C40-BDA4-5095F8FAE07A}");

            /// <summary>
            /// Groups whose membership decides access to the speech recognition and Dict8 training
            /// menus.
            /// </summary>
            public class Special
            {
                /// <summary>
                /// Speech recognition test authors - used to determine whether a user is allowed to use the Action | Train Speech Recognition menu SRApplyChange.
                /// </summary>
                public static readonly Guid SpeechRecognitionAuthors = new System.Guid("{36F25349-8874-45F2-863C-62B07BD9A01B}");
                /// <summary>
                /// Dict8 test authors - used to determine whether a user is allowed to use the Action | Train Dict8 menu D8ApplyChanges.
                /// </summary>
                public static readonly Guid Dict8Authors = new System.Guid("{B7C60F8D-C05F-4AFA-BEB9-2ED8DFC35E68}");
            }
        }

        #endregion

        #region Admin Guids and Container Folder Paths

        /// <summary>
        /// Folder Guids
        /// </summary>
        public class Folders
        {
            /// <summary>
            /// The security folder. Conatins all security admins.
            /// </summary>
            public static readonly Guid CWPGrp = new Guid("{32BCF4A6-15B5-41A7-88E3-BF8E061B95D4}");


            /// <summary>
            /// the package container directory
            /// </summary>
            public static readonly Guid Local = new Guid("{F84CF6F4-4354-4D8E-ADEB-7F308879908A}");
            /// <summary>
            /// the draft folder
            /// </summary>
            public static readonly Guid Draft = new Guid("{CB79328D-5DF9-4A9D-9C09-26986E0960AA}");
            /// <summary>
            /// the outbox folder
            /// </summary>
            public static readonly Guid Outbox = new Guid("{AB5BC4E6-FC06-4CF9-A564-67E78FF05554}");
            /// <summary>
            /// the WIP folder
            /// </summary>
            public static readonly Guid WIP = new Guid("{05DB9DBF-99DF-472F-98C7-002878B2EC8F}");
            /// <summary>
            /// the completed folder
            /// </summary>
            public static readonly Guid Completed = new Guid("{B4675514-B20B-4AE2-BC29-3F4E2BCE513A}");
            /// <summary>
            /// the deleted folder
            /// </summary>
            public static readonly Guid Deleted = new Guid("{99EC66C7-3B25-4858-8774-56BCF46916C0}");
            /// <summary>
            /// the secretaries folder. This is a shared folder containing the personal folders of all authors.
            /// </summary>
            public static readonly Guid Secretaries = new Guid("{E38F4461-1DF1-11D5-80CF-0001029CEFFB}");

            /// <summary>
            /// the parent of all CWPs (c/w/p/o/r/t/u for department workadmins)
            /// </summary>
            public static readonly Guid WorkAdmin = new Guid("{7D5ED304-0D79-4918-8EEC-7557A2ECC66A}");
            /// <summary>
            /// the folder which contains all department admins and the system admins
            /// </summary>
            public static readonly Guid CWP = new Guid("{285A5381-D736-11D4-8077-0001029CEFFB}");
            /// <summary>
            /// the report cwp folder
            /// </summary>
            public static readonly Guid Report = new Guid("{679B7201-37FC-11D5-80F4-0001029CEFFB}");
            /// <summary>
            /// the alerts cwp folder
            /// </summary>
            public static readonly Guid Alerts = new Guid("{CE8C2672-7CA9-4465-B9E2-D3FE7C1AC3E1}"); // System Alerts Folder
            /// <summary>
            /// the sys admin cwp folder
            /// </summary>
            public static readonly Guid SysAdmin = new Guid("{1AA652BC-E08E-4B51-BDD4-011CE3410F4B}");
            /// <summary>
            /// the parent folder for departments
            /// </summary>
            public static readonly Guid Departments = new Guid("{5D0E5B74-0AD6-45C2-BA0B-32914AA04B4D}");
            /// <summary>
            /// the parent folder for rules
            /// </summary>
            public static readonly Guid Rules = new Guid("{1C648CB5-0C80-46bc-B8DC-BC68FA8BF425}");
            /// <summary>
            /// the parent folder for users
            /// </summary>
            public static readonly Guid Users = new Guid("{8086E49D-F2F5-4D95-B457-D64F40684E5A}");
            /// <summary>
            /// the parent folder for admins
            /// </summary>
            public static readonly Guid Admin = new Guid("{F4C1D09B-3A16-455C-A06F-D65E5DF24DAC}");
            /// <summary>
            /// the parent folder for personal folders
            /// </summary>
            public static readonly Guid PersonalDest = new Guid("{1DC5A73F-AE34-4EDD-9294-F1CAEB7E34CF}");

            /// <summary>
            /// Symbolic Personal Folder GUID.
            /// This is the marker for the node representing the personal folder and not a user's real personal folder.
            /// This marker case is not currently determined by the server as it is contextual to the dealing with a specific user.
            /// </summary>
            public static readonly Guid SymbolicPersonal = new Guid("{9D46A078-4AD4-4C67-8DA2-9E8D0CB62ACD}");
        }

        #endregion

        #region Guids for Icons

        /// <summary>
        /// Icon Guids
        /// </summary>
        public class Icons
        {
            /// <summary>
            /// Department security folder group icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="Secfolder"/> type object i.e. a department group.</remarks>
            public static readonly Guid DAFolders = new Guid("{9691F779-7F98-4CAF-9465-676A41790216}");
            /// <summary>
            /// Department group icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="DepartmentGroup"/> type object i.e. a department.</remarks>
            public static readonly Guid Department = new Guid("{CB4F38DF-EA8F-4FAE-A34B-52A40A967123}");
            /// <summary>
            /// User folder group icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="UserFolder"/> type object i.e. a user.</remarks>
            public static readonly Guid UserFolders = new Guid("{00FE66CD-0FB3-42D5-995B-F43349B19556}");
            /// <summary>
            /// Personal folder user icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="UserFolder"/> type object i.e. is user's Personal folder.</remarks>
            public static readonly Guid PersonalFolder = new Guid("{9D46A078-4AD4-4c67-8DA2-9E8D0CB62ACD}");
            /// <summary>
            /// Denny permission level icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="NtfsPermission"/> type object i.e. is an explicit deny permission</remarks>
            public static readonly Guid DefaultRights = new Guid("{24439005-3427-493C-8658-323DF1CB3BF2}");
            /// <summary>
            /// Admin folder icon identifier.
            /// </summary> 
            /// <remarks>Used to identify icon for <see cref="Admin"/> type object i.e. is an Administrator of some description.</remarks>
            public static readonly Guid Admin = new Guid("{B5BD71A1-9250-4B74-A2DA-E1E7EB108CE8}");
            /// <summary>
            /// Alerts folder icon identifier.
            /// </summary> 
            /// <remarks>Used to identify icon for <see cref="AlertsFolder"/> folder object that contains all CWP alerts.</remarks>
            public static readonly Guid Alerts = new Guid("{6CEE2DB3-7B3B-4239-AC1C-543F0525AB15}");
            /// <summary>
            /// Alert warning icon identifier.
            /// </summary>
            /// <remarks>Used to identify a system alert object.</remarks>
            public static readonly Guid ColumnAlert = new Guid("{AE2690C3-B1E2-4737-A17A-BECBEF5B5150}");
            /// <summary>
            /// Destination mySecretary icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for an originating folder in column view i.e. This folder was provided as the source item found in a mySecretary folder.</remarks>
            public static readonly Guid DestMySec = new Guid("{5F2E6E6E-6D56-4590-A664-CF18B54D0CB8}");
            /// <summary>
            /// Destination CWP icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for an originating folder in column view i.e. This folder was provided as the source item found in a cwpgrp folder.</remarks>
            public static readonly Guid DestCWP = new Guid("{872CABB7-12D5-45A7-B0B7-D8D80B86890B}");
            /// <summary>
            /// Destination Department icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for an originating folder in column view i.e. This folder was provided as the source item found in a derpartment folder.</remarks>
            public static readonly Guid DestDept = new Guid("{1C23A5EF-B1A5-4FD6-872D-BD2786E117F3}");
            /// <summary>
            /// Destination Dictate8 icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for an originating folder in column view i.e. This folder was provided as the source item found in a Dictate8 folder.</remarks>
            public static readonly Guid DestDict8 = new Guid("{359BA9CB-102E-4b4b-8D07-F5827ECAF197}");
            /// <summary>
            /// Destination Speech Recognition icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for an originating folder in column view i.e. This folder was provided as the source item found in a SpeechRecognition folder.</remarks>
            public static readonly Guid DestSpeechRec = new Guid("{EAF0FF83-5B7A-4b1a-9DC4-C2795AF42802}");
            /// <summary>
            /// Confidential column flag icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for a column header flag object for determining confidential status.</remarks>
            public static readonly Guid ColumnConfidential = new Guid("{C7B9913C-A669-4656-B973-4F9BD3CD93B0}");
            /// <summary>
            /// Physical File column flag icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for a column header flag object for determining whether a task is only available as a physical file.</remarks>
            public static readonly Guid ColumnPhysicalFile = new Guid("{1380920F-D31E-4A4B-9BDE-9CB5A92B1177}");
            /// <summary>
            /// SR column flag icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for a column header flag object for determining whether a task requires Speech Recognition transcription.</remarks>
            public static readonly Guid ColumnSR = new Guid("{ED7C889B-0C6C-4AB8-B55A-046DB8AA1E00}");
            /// <summary>
            /// State column flag icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for a column header flag object for determining the state of the task.</remarks>
            public static readonly Guid ColumnState = new Guid("{EAE475E0-1DB8-4394-AA12-64DB5933055A}");
            /// <summary>
            /// Users column flag icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon for a column header flag object for determining the users within a group.</remarks>
            public static readonly Guid ColumnUsers = new Guid("{2BDE1890-A970-413F-B8C9-C193B14A9753}");
            /// <summary>
            /// Completed folder icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="CompletedFolder"/> type object within a user's folder.</remarks>
            public static readonly Guid CompletedItems = new Guid("{D96BFAB8-7E41-480E-AF3C-20C9F3276651}");
            /// <summary>
            /// Confidential group icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for a confidential group used for restricting permissions.</remarks>
            public static readonly Guid Confidential = new Guid("{73946DBD-A05E-4917-A02F-32A749B2DAA2}");
            /// <summary>
            /// User foldertypes hierarchy setting icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for user setting options. Tooltip confusion as its a hierarchy option but icon shows a Draft folder.</remarks>
            public static readonly Guid Default = new Guid("{49E350B4-7E54-461C-BCA3-579BFAEDEB4E}");
            /// <summary>
            /// Deleted folder icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="DeletedFolder"/> type object within a user's folder i.e. for deleted tasks.</remarks>
            public static readonly Guid DeletedItems = new Guid("{572C1269-E725-4EF8-86F0-014729E3C8E9}");
            /// <summary>
            /// DenyRightAllow and DenyRightDisallow are distinct Guids from RightAllow and
            /// RightDisallow below.
            /// </summary>
            public static readonly Guid DenyRightAllow = new Guid("{6FB9CA64-DFD3-4573-91CE-39CD9B73A94D}");
            public static readonly Guid DenyRightDisallow = new Guid("{4FF89397-2451-4711-B136-75DB1C7F554E}");
            /// <summary>
            /// Drafts folder icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="DraftFolder"/> type object within a user's folder, plus other places such as exclusion lists for secretaries etc.</remarks>
            public static readonly Guid Drafts = new Guid("{82E3C9A2-F231-4E13-9156-36B054A9D743}");
            /// <summary>
            /// Rule icon identifier used to identify rules which will escalate an imminent task (client operation).
            /// </summary>
            public static readonly Guid EscalateImminent = new Guid("{1DB2A702-0017-49d0-843C-6F936CDE088D}");
            /// <summary>
            /// Rule icon identifier used to identify rules which will escalate an overdue task (client operation).
            /// </summary>
            public static readonly Guid EscalateOccurred = new Guid("{2C8C77D9-E457-4256-AA43-AB2037106EB0}");
            /// <summary>
            /// Icon identifier for a outbox folder
            /// </summary>
            public static readonly Guid Outbox = new Guid("{9ACB78EF-200A-4A40-AC96-10DD289E0FD9}");
            /// <summary>
            /// Physical file identifier
            /// </summary>
            /// <remarks>Used to identify icon for a physical file object. Tooltip confusion because this isnt a physical file object it is a supplementary file as part of an eDictate task.</remarks> 
            public static readonly Guid PhysicalFile = new Guid("{B05C6B10-FF56-457D-B69C-824935E97A5E}");
            /// <summary>
            /// Prioritys folder icon identifier
            /// </summary>
            public static readonly Guid Priorities = new Guid("{A6B97117-ADB0-4C2F-AC5A-30AE1D2B97B9}"); // transparent icon to fake remove of users column
            /// <summary>
            /// Priority icon Guids. They are distinct from the priority Guids in Priorities.
            /// PriorityUrgent has no matching entry in Priorities.DefaultPriorities.
            /// </summary>
            public static readonly Guid PriorityLow = new Guid("{EBEFF805-C384-42E1-9FEE-3D20D6211BD9}");
            public static readonly Guid PriorityNormal = new Guid("{2FA1CD88-C580-40A0-9F77-E1C523B2EAD8}");
            public static readonly Guid PriorityHigh = new Guid("{023C2076-5549-4805-87AB-9F7234B86884}");
            public static readonly Guid PriorityDueBy = new Guid("{1C3BA4DE-3A8D-4C65-972C-B1EB405F6585}");
            public static readonly Guid PriorityUrgent = new Guid("{AAFC071F-3B0C-4616-B341-9BC6362AEEF6}");       
            /// <summary>
            /// Reports folder icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="ReportAdmin"/> and <see cref="SystemAdmin"/> reports container type objects.</remarks>
            public static readonly Guid Reports = new Guid("{505817DA-A657-44E4-8250-BBCFA8A4D3F0}");
            /// <summary>
            /// RightAllow has the same value as DefaultRights above, so a lookup by Guid cannot
            /// tell these two icons apart.
            /// </summary>
            public static readonly Guid RightAllow = new Guid("{24439005-3427-493C-8658-323DF1CB3BF2}");
            public static readonly Guid RightDisallow = new Guid("{1D3354D7-075B-4DE7-84A4-3331420012FA}");      
            /// <summary>
            /// Rules folder icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="Rule"/> type object of rule definitions.</remarks>
            public static readonly Guid Rules = new Guid("{35150B11-E364-40AE-B844-169EDC2C9C32}");
            /// <summary>
            /// Security folder icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for <see cref="SecFolder"/> type object, a department group.</remarks>
            public static readonly Guid SecFolders = new Guid("{9691F779-7F98-4CAF-9465-676A41790216}");
            /// <summary>
            /// SR Failed icon identifier
            /// </summary>
            /// <remarks>Used to identify state of <see cref="SR.WorkflowItem.Status"/> for a SR task i.e. transcription was unable to be peformed for unknown reason.</remarks>
            public static readonly Guid SRFailed = new Guid("{66BD0CFF-3BB9-46B1-B36B-A2D6AF8195B7}");     
            /// <summary>
            /// ProofReading icon identifier
            /// </summary>
            /// <remarks>Used to identify step icon for a ProofReading task.</remarks>
            public static readonly Guid SRProofReading = new Guid("{2979F2BA-695F-491C-96FD-BE5746677E94}");
            /// <summary>
            /// SpeechRecognition icon identifier
            /// </summary>
            /// <remarks>Used to identify step icon for a SpeechRecogition task.</remarks>
            public static readonly Guid SRSpeechRecognition = new Guid("{E585F0BD-3C0F-4AD7-B266-65B76F3EF989}");
            /// <summary>
            /// Standard foldertypes hierarchy setting icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for user setting options. Tooltip confusion as its a hierarchy option but icon shows a 'Sent' folder.</remarks>
            public static readonly Guid Standard = new Guid("{DE8E9029-3E2B-4A8F-B4BB-FA3545DD5E5B}");
            /// <summary>
            /// Completed state icon identifier.
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has been completed.</remarks>   
            public static readonly Guid StateComplete = new Guid("{BB605FAE-B5FD-4C4B-B467-BCF363313195}");
            /// <summary>
            /// Custom state icon identifier. 
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has a user defined state.</remarks>
            public static readonly Guid StateCustom = new Guid("{66DF564E-C27A-4D3F-9CE2-A9895B5D8C3A}");
            /// <summary>
            /// Deleted state icon identifier.
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has been marked as deleted from the database.</remarks>    
            public static readonly Guid StateDelete = new Guid("{ECAF9FD1-21A3-4192-AF03-18E19F8289DB}");
            /// <summary>
            /// Draft state icon identifier.
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has remained in draft state.</remarks>
            public static readonly Guid StateDraft = new Guid("{01969A98-6B1B-42FD-8E1D-505B3A445E24}");
            /// <summary>
            /// InProgress state icon identifier.
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has been opened from the work folders for any reason other than simple play,
            /// with the exception of SR.Status state of <see cref="SR.WorkflowItem.Status.InProgress"/> which is the state of type InProgress only when a proof reader has taken the task. </remarks>
            public static readonly Guid StateInProgress = new Guid("{50C084C5-2A14-4193-9058-BBE881E6C118}");
            /// <summary>
            /// Pending state icon identifier.
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has remains in the work cwp upon package upload.</remarks>
            public static readonly Guid StatePending = new Guid("{F5F1DE7B-7AD1-4B97-B52D-591E827AD490}");
            /// <summary>
            /// Send state icon identifier.
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has been submitted for upload.</remarks>
            public static readonly Guid StateSend = new Guid("{9A10372D-51CA-4BCD-94C6-7ACCE4BE43D1}");
            /// <summary>
            /// Sent state icon identifier.
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has been uploaded to work CWPs.</remarks>
            public static readonly Guid StateSent = new Guid("{B7FCD814-0948-44D2-9934-3698751BAA03}");
            /// <summary>
            /// States folder icon identifier.
            /// </summary>
            /// <remarks>Used to identify icon of <see cref="StateContainer"/> container type object.</remarks>
            public static readonly Guid States = new Guid("{8A887224-640C-4370-9A79-3B493B1B5229}");
            /// <summary>
            /// ScribeTech step icon. Right.
            /// </summary>
            public static readonly Guid StepScribeTech = new Guid("{4A1E0F87-0DDB-40cb-9F10-8E02DC03EE7C}");
            /// <summary>
            /// Dict8 step icon. Left.
            /// </summary>
            public static readonly Guid StepDict8 = new Guid("{46E8DBBA-08EA-4cb3-ACBB-0F50E3A62293}");
            /// <summary>
            /// ScribeTech complete step icon. Left (updated to right-hand ScribeTech icon during imports).
            /// </summary>
            public static readonly Guid StepScribeTechComplete = new Guid("{12414A92-CABD-4260-AF9C-987A40882BCD}");
            /// <summary>
            /// User setting hierarchy setting icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for settings other than foldertypes in the options tree.</remarks>
            public static readonly Guid User = new Guid("{00FE66CD-0FB3-42D5-995B-F43349B19556}");
            /// <summary>
            /// Users folder icon identifier
            /// </summary>
            /// <remarks>Used to identify icon for container <see cref="UserContainer"/> type object containing admining user etc.</remarks>
            public static readonly Guid Users = new Guid("{54993874-FB1A-4620-8F70-53B472EC80A1}");
            /// <summary>
            /// WIP state icon identifier.
            /// </summary>
            /// <remarks>Used to identify state of <see cref="Objects.Task"/> and <see cref="SR.WorkflowItem.Status"/> for a task which has been opened from the work folders via simple play.</remarks>
            public static readonly Guid WIP = new Guid("{4B52341B-F1FC-4B34-80A0-629B76E5577E}");

            /// <summary>
            /// Icon for external workflows. Used in workflow definition table only.
            /// </summary>
            public static readonly Guid Workflow = new Guid("{95703F47-20E8-420E-BF67-FE60689AC9A5}");

            /// <summary>
            /// Step icon for printed output
            /// </summary>
            public static readonly Guid StepPrint = new Guid("{BB97C35D-B259-464A-93E2-896761E9BEC5}");

            public static class GenericWorkflowStepIcons
            {
                /// <summary>
                /// Coloured step icons used while a generic workflow step is in progress.
                /// </summary>
                public static readonly Guid RedStep = new Guid("{A23908BF-FC5D-4d55-B4AE-7583E74EEFBD}");
                public static readonly Guid BlueStep = new Guid("{7CFD7EFF-9739-4472-A726-C05F6A408175}");
                public static readonly Guid GreenStep = new Guid("{7B1E7080-9C0C-42cc-8AA8-053DF87D9B55}");
                public static readonly Guid YellowStep = new Guid("{EE5AD6AB-12A0-499d-8DE6-CA3B6AF63203}");
                public static readonly Guid OrangeStep = new Guid("{2E4F2340-A5A1-41e7-9F39-AF21A2815D94}");
                public static readonly Guid PurpleStep = new Guid("{E144F128-2436-49d6-9FF7-63D8F88CAB5C}");

                /// <summary>
                /// Matching completed-step icons, one per colour above. Keep the two sets the same
                /// size and order when a colour is added.
                /// </summary>
                public static readonly Guid RedComplete = new Guid("{246F3289-BF95-45ae-AD22-F06B6CB4BF3A}");
                public static readonly Guid BlueComplete = new Guid("{F57D7803-8C40-4932-99E4-41AFCCEB6957}");
                public static readonly Guid GreenComplete = new Guid("{C1D6135D-51EB-4695-8C18-69ED7A02F6C1}");
                public static readonly Guid YellowComplete = new Guid("{7C3366F0-1B77-4536-8D03-9B29D82AB730}");
                public static readonly Guid OrangeComplete = new Guid("{03860382-08D8-4768-AA86-FD98A36B8418}");
                public static readonly Guid PurpleComplete = new Guid("{32970E97-CBBE-4822-9E16-808FAA33E9F5}");
            }
        }

        #endregion

        #region Default User Ids
        /// <summary>
        /// Holds distinct users in the system.
        /// </summary>
        public class Users
        {
            /// <summary>
            /// The administrator account, which holds the default System CWP, system rule, system security settings etc. which are all marked with this Id.
            /// </summary>
            public static readonly Guid Admin = new Guid("{B25FDEE2-D687-11D4-8076-0001029CEFFB}");
            /// <summary>
            /// The user used by the transcription server when processing jobs.
            /// </summary>
            public static readonly Guid TranscriptionServer = new Guid("{EF16B8CC-EB96-4E22-A8AB-0B6E31CFF1FB}");
            /// <summary>
            /// The user used when the Dictate8 transcription service processes jobs
            /// </summary>
            public static readonly Guid Dict8Server = new Guid("{EF5D218E-8B34-4B9D-8A7C-E8B1B3DCCE34}");

            /// <summary>
            /// The user used when the M-Modal transcription service processes jobs
            /// </summary>
            public static readonly Guid MModalServer = new Guid("{1F7B808E-409E-410B-BEBB-339149D288DC}");

            /// <summary>
            /// The user used when the ScribeTech transcription service processes jobs
            /// </summary>
            public static readonly Guid ScribeTechServer = new Guid("{BEF1481F-4B8F-4292-9522-3A36C219227B}");

            /// <summary>
            /// The user used when the External Escalation Server processes jobs
            /// </summary>
            public static readonly Guid WorkflowEscalateServer = new Guid("{15472509-AD62-4134-AED1-70781D7C0F80}");

            /// <summary>
            /// A user which represents returning work to a client and
            /// is never created in the database
            /// </summary>
            public static readonly Guid ConfidentialDestination = new Guid("{A267C1F6-5D27-41D7-AE7F-1E8F3D279056}");

            /// <summary>
            /// Service account for external workflow server. Used to read/write properties for users who are non-system.
            /// </summary>
            public static readonly Guid ExternalWorkflowServerUser = new Guid("{BDF1CE89-5F44-48ac-91B5-986002B3FBB2}");

            /// <summary>
            /// Service account for TalraLio.UserSyncServiceAccountTaskImport
            /// </summary>
            public static readonly Guid TaskImportAuthor = new Guid("{4CD9DDD9-A602-4D1C-BF6D-88A0CCB085CB}");
            /// <summary>
            /// Service user for actions performed by the file service
            /// </summary>
            public static readonly Guid FileServiceUser = new Guid("E2058BB4-047C-438A-B31D-6977320127C3");

            /// <summary>
            /// Internal account used by the work folder server to persist deadline controls (postponement
            /// requests, assigned priorities, etc) on to tasks. This is a server account for work folder
            /// processes and separate from the file service account used for all other server actions.
            /// </summary>
            public static readonly Guid WFServerPriorityEscalation = new Guid("{4B8E290F-7FD7-4B41-8B23-FAA52ACF4CEE}");
        }

        #endregion

        #region Default Group Memeberships
        /// <summary>
        /// Groups which Users belongs to and thus have determined rights.
        /// </summary>
        public class GroupMembershipRights
        {
            /// <summary>
            /// System admin group. Anybody with this membership will have the rights specified to them.
            /// </summary>
            public static readonly Guid SystemAdmins = new Guid("{602195C4-13B2-4EA0-A908-CF13EFAA1AF1}");
            /// <summary>
            /// All users group. Anybody with this membership will have the rights specified to them.
            /// </summary>
            public static readonly Guid AllUsers = new Guid("{11D33DF0-D89E-4ECE-BA3E-0DE72E79BDA4}");
            /// <summary>
            /// All admins group. Anybody with this membership will have the rights specified to them.
            /// </summary>
            public static readonly Guid AllAdmins = new Guid("{25228AAC-4731-4CD9-A3F9-53DA4E8ED224}");

            /// <summary>
            /// All department admins group. Anybody with this membership will have the rights specified to them.
            /// </summary>
            public static readonly Guid WorkAdmins = new Guid("{1830645C-87E7-41F1-ACEB-3A5D8A51CC77}");

            /// <summary>
            /// Report admins. Anybody with this membership will have the rights specified to them.
            /// </summary>
            public static readonly Guid ReportAdmins = new Guid("{C4E9116C-1B67-4E98-B956-C6A7336FC2D6}");
            /// <summary>
            /// Fee Earners. Anybody with this membership will have the rights specified to them.
            /// </summary>
            public static readonly Guid FeeEarners = new Guid("{A1B5E986-396C-4BF7-AA72-BFC8793FFF2C}");
            /// <summary>
            /// Secretaries group. Anybody with this membership will have the rights specified to them.
            /// </summary>
            public static readonly Guid Secretaries = new Guid("{11CF2CBD-1248-4E37-824F-31D7015B7ED7}");

            
        }
        #endregion

        #region User terminal specific rights

        /// <summary>
        /// Users rights
        /// </summary>
        /// <remarks>These are the users rights guids which rights of a user are mapped.</remarks>
        public class UserRights
        {
            /// <summary>
            /// Logon Right.
            /// </summary>
            public static readonly Guid Logon = new Guid("{35063FD6-5533-4C3E-B8FC-F30A778B9B99}");
            /// <summary>
            /// File|New, File|Play & Play toolbar buttons.
            /// </summary>
            public static readonly Guid FileNew = new Guid("{4D9862B6-2A76-4FCA-A1B3-A62ADCDA90C8}");
            /// <summary>
            /// File|Import, Import toolbar button.
            /// </summary>
            public static readonly Guid FileImport = new Guid("{E844BA42-7B38-4E3F-8431-9E7314F0E54B}");
            /// <summary>
            /// File|Delete, Bin toolbar button.
            /// </summary>
            public static readonly Guid FileDelete = new Guid("{F497DAF3-D9ED-42D9-A94E-2B57F38588DA}");
            /// <summary>
            /// File|Unlock, Unlock toolbar button, locked task icon in the item pane.
            /// </summary>
            public static readonly Guid FileUnlock = new Guid("{2A98DD1D-0419-4FA8-B682-E06C57CE0FDA}");
            /// <summary>
            /// Options|Audio option tab.
            /// </summary>
            public static readonly Guid OptionsAudio = new Guid("{FCF52012-2C31-4239-9441-8940EAEDD6CE}");
            /// <summary>
            /// Options|Communications option tab
            /// </summary>
            public static readonly Guid OptionsComms = new Guid("{B60DDAEA-B57D-4C82-955F-E9AB78A0BBB3}");
            /// <summary>
            /// Options|Control option tab
            /// </summary>
            public static readonly Guid OptionsControl = new Guid("{A262EB48-8EC7-4204-9362-1DEEC0449DD1}");
            /// <summary>
            /// Options|Folders option tab
            /// </summary>
            public static readonly Guid OptionsFolder = new Guid("{7612B9F7-FC02-489B-9328-A3C695BACC13}");
            /// <summary>
            /// Options|Users option tab
            /// </summary>
            public static readonly Guid OptionsUser = new Guid("{7F837825-AE0C-4A46-94ED-83368303D355}");
            /// <summary>
            /// Options|Tools option tab
            /// </summary>
            public static readonly Guid OptionsTools = new Guid("{3E918130-22DC-43EB-82BF-DE8FF4769A98}");
            /// <summary>
            /// Options|DeviceSync option tab
            /// </summary>
            public static readonly Guid OptionsDeviceSync = new Guid("{CA000125-B08D-499F-89CB-02F2001B547B}");
            /// <summary>
            /// Options|Language option tab
            /// </summary>
            public static readonly Guid OptionsLanguage = new Guid("{542BCC81-DA42-4330-A034-9BBCD267BB38}");
            /// <summary>
            /// Add Department menu Admin|Add Department.
            /// </summary>
            public static readonly Guid AddDepartment = new Guid("{1A289FF2-6590-4F30-8C30-88EB7AD398E2}");
            /// <summary>
            /// Add Group menu Admin|Add Group.
            /// </summary>
            public static readonly Guid AddGroup = new Guid("{D27F0701-7568-4CEE-BD7A-E88AC34E0477}");
            /// <summary>
            /// Add User menu Admin|Add User.
            /// </summary>
            public static readonly Guid AddUser = new Guid("{2575C9F4-B28D-406F-9D44-ED47A6007F20}");
            /// <summary>
            /// Edit Department menu Admin|Edit Department.
            /// </summary>
            public static readonly Guid EditDepartment = new Guid("{A44B66EE-3A56-4E0E-858C-7A6C05E77584}");
            /// <summary>
            /// Edit Group menu Admin|Edit Group.
            /// </summary>
            public static readonly Guid EditGroup = new Guid("{D5E9B673-9628-48CB-9575-3813687AA29C}");
            /// <summary>
            /// Edit User menu Admin|Edit User.
            /// </summary>
            public static readonly Guid EditUser = new Guid("{B19A69EE-7AC8-40F7-966F-DE5B933D634C}");
            /// <summary>
            /// The tab/page with name General for a department
            /// </summary>
            public static readonly Guid EditDepartment_General = new Guid("{8B16330E-2CDD-4DED-B166-93E2785D4AC5}");
            /// <summary>
            /// The tab/page with name General for a group
            /// </summary>
            public static readonly Guid EditGroup_General = new Guid("{E65F90AC-4D41-4ACC-ADA1-56BC6DFE9D6A}");
            /// <summary>
            /// The tab/page with name General for a user
            /// </summary>
            public static readonly Guid EditUser_General = new Guid("{05B0544F-E5F3-418F-97ED-D40BAF26E93F}");
            /// <summary>
            /// The tab/page with name Members for a group
            /// </summary>
            public static readonly Guid EditGroup_Members = new Guid("{90B0CB57-50A4-4ACC-9664-450F19C9CC5C}");
            /// <summary>
            /// The tab/page with name Rights for a group
            /// </summary>
            public static readonly Guid EditGroup_Rights = new Guid("{1DAC8D21-5F2D-414B-BCDF-9DC9C3456E8F}");
            /// <summary>
            /// The tab/page with name Account for a user
            /// </summary>
            public static readonly Guid EditUser_Account = new Guid("{523F5D75-2B27-41C8-8962-B521CDE5F3D7}");
            /// <summary>
            /// The tab/page with name Member Of for a user
            /// </summary>
            public static readonly Guid EditUser_MemberOf = new Guid("{DBD8FEB8-ED42-4BE6-8F48-2921D5C7B2F3}");
            /// <summary>
            /// The tab/page with name Works For for a user
            /// </summary>
            public static readonly Guid EditUser_WorksFor = new Guid("{1B741888-90B6-4707-95CE-32959E599B95}");
            /// <summary>
            /// File|Permissions menu for user with SystemAdmins rights
            /// </summary>
            public static readonly Guid ChangePermissionsSys = new Guid("{3B1A21E8-3AD2-438F-B8C4-69C4BAC19C27}");
            /// <summary>
            /// File|Permissions menu for user with WorkAdmins rights
            /// </summary>
            public static readonly Guid ChangePermissionsWork = new Guid("{39D5A1F1-E841-46CF-8C5C-99222A8ABD12}");
            /// <summary>
            /// File|Permissions menu for user with Secretaries rights
            /// </summary>
            public static readonly Guid ChangePermissionsSecs = new Guid("{FBEA1A35-F5DC-4FF0-8E97-1236755B74C2}");
            /// <summary>
            /// View | Click on a View.
            /// </summary>
            public static readonly Guid ChangeViews = new Guid("{BC6F3425-5C3F-4250-A9FB-0933A574238F}");
            /// <summary>
            /// Options|Users|Allocate Secretaries menu
            /// </summary>
            public static readonly Guid ChangeSecretaries = new Guid("{46DA3302-E347-4B19-A997-C3B108E73624}");
            /// <summary>
            /// Change to Launchpad side channel trigger
            /// </summary>
            public static readonly Guid RunEvent = new Guid("{A81B9D4C-44E5-4CEC-BF66-F95FC1985103}");
            /// <summary>
            /// RecallItem and MoveToDrafts are user right Guids, the same as the others in this
            /// class.
            /// </summary>
            public static readonly Guid RecallItem = new Guid("{F9F5F70E-C96A-44CD-A219-6F429BBC969D}");
            public static readonly Guid MoveToDrafts = new Guid("{F07C6BBB-ACA5-4BB9-ABD4-669A66234F53}");
            /// <summary>
            /// Admin cwps and folder views drag n drop i.e. when dragging between departments and user folders etc. when options are open. This would also cover union directory management drag drops.
            /// </summary>
            public static readonly Guid DragDropUsers = new Guid("{A00242CD-3ADE-4011-A34F-D19CE464A6A5}");
            /// <summary>
            /// Reports | Run HTML/Excel reports.
            /// </summary>
            public static readonly Guid RunReports = new Guid("{A247EF46-2585-4EEF-B7BC-EF24EFCC9302}");
            /// <summary>
            /// Work Cwp. Q. Does this only apply to dictation items only? What happens when contents of a external workflow folder is cut, copied/pasted etc.
            /// </summary>
            public static readonly Guid EditOtherUsersTasks = new Guid("{1886F56D-775E-4EB6-9171-C44AB7712A73}");
            /// <summary>
            /// Controls whether one can edit the follwing data for the items in shared folders:
            /// Title
            /// Summary
            /// Priority
            /// Notes,
            /// Flags
            /// </summary>
            public static readonly Guid EditItemsInSharedFolders = new Guid("{6BE38420-78D8-4CD3-A657-6CBFDBA2D29B}");
            /// <summary>
            /// Options|Folders Password
            /// </summary>
            public static readonly Guid PasswordProtect = new Guid("{FB5D32BE-2BE4-4A18-A4D5-2076B0244955}");
            /// <summary>
            /// Secretary cwps and folder view drag n drop i.e. when options are selected.
            /// </summary>
            public static readonly Guid DragDropSecs = new Guid("{5A7A0AE3-AB77-4BC4-BE4E-FA1AC6FEB34A}");
            /// <summary>
            /// UserRight which determines whether a user can drag and drop dictation only items into the Completed folder.
            /// </summary>
            public static readonly Guid DragDropCompleted = new Guid("{2D7E1630-A964-43B9-8F02-B9E0D3B5D32E}");
            /// <summary>
            /// Used to show a user the Toolbar editor tool button for customising their toolbar.
            /// </summary>
            public static readonly Guid RecorderEditToolbar = new Guid("{50D9B6A3-CE87-479B-B47A-2CF4E5560F26}");
            /// <summary>
            /// must be held by all users who can edit groups. i.e. Any user who can edit system groups must have this user right before you can set rights on groups
            /// </summary>
            public static readonly Guid EditSysGroups = new Guid("{57C53222-712A-45CB-8CBC-DBE02A925B05}");
            /// <summary>
            /// Controls whether a user sees the dependent rights (i.e. Add/Edit User/Group/Department allowing them to manage specific groups (rights and memberships)
            /// or whether they can edit user and department attributes
            /// </summary>
            public static readonly Guid EditDeptAdminGroups = new Guid("{C02D5576-A574-43A0-BCCB-DA311BEC0B31}");
            /// <summary>
            /// Controls whether a user with dependent rights (can administer specific groups) can edit all aspects of users in other department(s)
            /// </summary>
            public static readonly Guid EditOtherDeptUsers = new Guid("{FF5A707B-ADF7-40CA-84A8-8EDBC519E411}");
            /// <summary>
            /// Tape feature right.
            /// </summary>
            public static readonly Guid TapeIcon = new Guid("{C6499860-2CB7-4A71-942B-940FE4E9AC23}");
            /// <summary>
            /// Controls whether a user with System group rights sees the help as it relates to the System group admin tasks (i.e. user/Department administration, settings, etc.)
            /// </summary>
            public static readonly Guid HelpViewSystemAdmin = new Guid("{24F62109-985F-443D-A634-1D539B419BF8}");
            /// <summary>
            /// Controls whether a user with work admin group rights sees the help as it relates to the WorkAdmin group admin tasks (i.e. user/Department administration for user in their department, etc.)
            /// </summary>
            public static readonly Guid HelpViewWorkAdmin = new Guid("{42A1E11E-5504-4469-9CA1-B28F56D0F0FE}");


			/// <summary>
			/// Enables the submit on behalf of menu item and allows changing the author/owner of a task
			/// </summary>
			public static readonly Guid SubmitOnBehalfOf = new Guid("{0174C00E-A5E0-4fa5-9EA7-1226A4A95CA6}");

            /// <summary>
            /// Enables a single user to use the client API
            /// </summary>
            public static readonly Guid EnableClientAPI = new Guid("{2F194923-8C9C-4e00-9DAC-D52F06DFEAE2}");

            /// <summary>
            /// Determines whether the options/integration tab is visible for a user. Used for configuration of chinese whispers security integration block. 
            /// </summary>
            public static readonly Guid OptionsIntegration = new Guid("{BB535FD3-7B95-4503-AA47-C6EC5C853574}");

            /// <summary>
            /// Enables the speech recognition edit template. If this user right is enabled a writable copy of the speech recognition document template will be put into the
            /// user's personal folder replacing the template supplied at system level. This is useful if the user wants to temporarily customise the SR document but
            /// doesn;t want to affect other users. If the user deletes the document all users will see the SR document specified in the system level settings template.
            /// </summary>
            public static readonly Guid UseWordTemplatesForSR = new Guid("{4DA6D4F6-6557-4497-95D4-A85DF1FA9E7E}");

			/// <summary>
			/// Determines whether email notifications of state changes are sent to the author of a task.
			/// </summary>
			public static readonly Guid EmailNotifications = new Guid("{F81FF5E4-2D14-4ab6-9B42-F99386E5E579}");

			/// <summary>
			/// Determines whether email notifications may have attachments sent with them.
			/// </summary>
			public static readonly Guid EmailAttachments = new Guid("{4DC3C3E3-8C61-42FA-9579-D5DA0B914296}");

            /// <summary>
            /// Enables the author to recieve email notifcations of state changes for tasks, plus those assigned to their department or secretary, if another is added to it
            /// i.e. if another user uses the template and sends it, the author will still recieve email notifcations of state changes.
            /// </summary>
            public static readonly Guid EmailAuthorAlways = new Guid("{97785F29-EB50-47F1-8EB4-F26EEA5EB4AF}");

            /// <summary>
            /// Allows users to upload voice models to the mModal server from the system.
            /// </summary>
            public static readonly Guid ProfileVoiceFiles = new Guid("{E78FA90C-72E6-4040-94BE-4CF3DDAC7790}");
			
			/// <summary>
            /// Allows user to remove attachments added to a task by other users.
            /// </summary>
            public static readonly Guid RemoveOtherUsersAttachments = new Guid("{A92123DB-B54C-4be7-82B4-EAEB89B560A4}");

            /// <summary>
			/// Enables you to see all recordings in the item preview panel.
			/// </summary>
            public static readonly Guid ViewAllSessions = new Guid("{78D4BAA9-97FA-40f9-BBC3-954FF095EAE0}");
          
            /// <summary>
            /// Controls whether users recieve email notifcations for completed tasks.
            /// </summary>
            public static readonly Guid SecEmailNotificationOnComplete = new Guid("{F350A749-07A2-4805-8E70-CEAE2D8D2741}");
            /// <summary>
            /// Toggle visibility of the Clinic Builder menus where enabled to edit document profiles.
            /// </summary>
            public static readonly Guid EnableClinicBuilder = new Guid("{CCA1DDA0-2B9F-432E-A5D3-B13E1D348655}");
            /// <summary>
            /// Toggle whether to use legacy printing or Document Console
            /// </summary>
            public static readonly Guid EnableAdvancedPrinting = new Guid("{53350F96-F9FF-4939-AC62-7F99AFCFC383}");

            /// <summary>
            /// Toggle whether to enable the edit of clinical information columns in the Document Console
            /// </summary>
            public static readonly Guid DisableEditInDocConsole = new Guid("{F50C284C-7452-4DBC-8C3C-100F513C15F8}");
            /// <summary>
            /// Used to control whether a user can create tasks via the NOW! button.
            /// </summary>
            public static readonly Guid CreateNowTask = new Guid("{7BE09B2C-BC89-482A-AD45-0B2BCB7147F8}");
            /// <summary>
            /// User right Guid for the capacity manager.
            /// </summary>
            public static readonly Guid CapacityManagerRight = new Guid("{1E9A54AA-C958-4273-9FA2-703F3FFAE8B1}");
            /// <summary>
            /// Right to create a task on behalf of another user.
            /// </summary>
            public static readonly Guid CreateTaskOnBehalfOf = new Guid("{CF5C4592-C87D-4F4B-9BC8-4B5AEA96605A}");
            /// <summary>
            /// Right to create a task on behalf of another user using NOW.
            /// </summary>
            public static readonly Guid CreateNowTaskOnBehalfOfAnyAuthor = new Guid("{AE5FF951-AEF8-4578-8B93-4A574B023D4E}");
            /// <summary>
            /// Toggle whether to enable the NOW! Designer toolbar button
            /// </summary>
			public static readonly Guid EnableNowDesigner = new Guid("{97269120-9027-4D3B-A6B9-D298F2951C68}");
            /// <summary>
            /// Toggle whether to display the attach file button in the now! window
            /// </summary>
            public static readonly Guid AttachFiles = new Guid("{124D08FA-D55E-46D8-AF63-6F5D8DCF322E}");
            /// <summary>
            /// Toggle whether the current form can be modified during playback
            /// </summary>
            public static readonly Guid UnlockForm = new Guid("{27D02279-D67C-4C8C-A4C4-F06F79958395}");
            /// <summary>
            /// Toggle whether other users will receive notifications relevant to tasks which are in my work folders
            /// </summary>
            public static readonly Guid ReceiveNotificationsForOtherFolders = new Guid("{1EA7EC28-A723-46A9-8307-DF0925702D36}");
            /// <summary>
            /// Toggle visibility of the estimated effort fields in the now window
            /// </summary>
            public static readonly Guid ShowEffortEstimate = new Guid("{374E874E-3F27-4197-A476-CB2F5DC17F47}");
            /// <summary>
            /// Toggle whether the estimated effort is read-only or editable
            /// - only the author and a user with the edit others tasks right may edit the value regardless of this setting
            /// </summary>
            public static readonly Guid EditEffortEstimate = new Guid("{07964046-297F-454D-B118-2B2F584B14C2}");
            /// <summary>
            /// Toggle whether the active form of a task can be changed when loaded (using edit/play)
            /// This is used in some Windows Apps where only a single form per app is supported using NOW!
            /// </summary>
            public static readonly Guid EditExistingNowTask = new Guid("{3FB67535-71C3-43D7-825E-2A6154193F0B}");
            /// <summary>
            /// Toggle whether this user can import voice tasks for themselves and for other users
            /// </summary>
            public static readonly Guid ImportVoiceTasksOnBehalfOfAnyAuthor = new Guid("{55A45A0B-5AE3-4D7A-AD00-A0202DD04195}");
            /// <summary>
            /// Toggle whether encore forms can be invoked by user
            /// </summary>
            public static readonly Guid EnableEncoreForm = new Guid("3BEB4A9C-3CDE-4D36-ACB1-68C7E83D8326");

            /// <summary>
            /// Toggle whether Work Folder Deadline Management is visible in the UI (when system settings allow)
            /// </summary>
            /// <remarks>Note - also depends on the system setting WFEnableDeadlines.</remarks>
            public static readonly Guid EnableDeadlineManagement = new Guid("{A2D9B430-6846-428A-8220-81B7C3DB9C80}");
            /// <summary>
            /// Toggle whether the requested deadline is change able - excluded the Select a date ... -
            /// but other values and none can always be selected and removed by the owner of the task if
            /// this setting is disabled.
            /// </summary>
            public static readonly Guid SetRequestedDeadline = new Guid("{B4239944-3178-4B4F-8CAE-51FAB4AE3634}");
            /// <summary>
            /// Toggle whether the requested deadline can be edited - includes F2 but does not include F2 -
            /// enabling this also enables SetRequestedDeadline
            /// </summary>
            public static readonly Guid EditRequestedDeadline = new Guid("{780E0BEE-CA5B-4A57-BB3E-2B9CB23B7253}");
            /// <summary>
            /// Toggle whether the priority deadline can be edited (manually) - admin users who are automatically applying deadlines use this right also
            /// </summary>
            public static readonly Guid EditPriorityDeadline = new Guid("{1CC8662A-2877-4F87-8D23-202642432E61}");
            /// <summary>
            /// Toggle whether to allow the change/edit of a task which has been submitted to another author
            /// via work for functionality.
            /// </summary>
            public static readonly Guid EnableWorksForManagement = new Guid("{ADEAE4A7-2CFD-4BD8-85DA-817ED1257834}");
            /// <summary>
            /// Toggle whether the user will see or will not see hard deadline restrictions when trying to set/remove a deadline
            /// If not granted then the actions will be disallowed with an explanation as to why - if granted the restrictions will be ignored and the actions allowed
            /// Note this only applies to items within the CWPs and not the Completed queue
            /// </summary>
            public static readonly Guid InvokeRestrictedDeadlineActions = new Guid("{80ABC425-778A-4B25-88B4-943752329CB1}");
            /// <summary>
            /// Toggle whether the TalraLioCreate plugin show and/or NOW! tasks should be integrated
            /// </summary>
            public static readonly Guid EnableTalraLioCreateIntegration = new Guid("{053B10A9-82C3-4B1E-96F2-AA70140EEBA5}");
            /// <summary>
            /// Toggle whether a user is prevented from adding deadline dates in the past - thereby
            /// allowing missed deadline postponements to pass without an error, does NOT relate to date restriction setting
            /// of type BelowPriorityLimitStopUpload
            /// </summary>
            public static readonly Guid OverrideMissedDeadlines = new Guid("{FDC37A1A-C4C2-4121-B849-2D7FB598A8A1}");

            /// <summary>
            /// Toggle whether a user is able to override the event.FieldsAndPrograms.SubmittedBy setting - defaults to the user/WIP settings
            /// </summary>
            public static readonly Guid OverrideSubmittedBy = new Guid("{3108E40E-19AF-45CC-94CD-C2A8FC568360}");

            /// <summary>
            /// Toggle whether a user is able to modify the titles of tasks created via NOW!
            /// </summary>
            public static readonly Guid ManuallyEditNowTaskTitle = new Guid("{DC2C0717-9D43-43CB-A4CD-AB43AE1C455D}");
            
            /// <summary>
            /// Support user right to enable sending email notifications when a task is in pending
            /// </summary>
            public static readonly Guid SendEmailNotifcationsWhenTaskInPending = new Guid("{5BAE833A-66F8-44A0-907C-0048038B34A8}");

            /// <summary>
            /// Support user right to enable access/creation of service accounts
            /// </summary>
            public static readonly Guid CreateServiceAccounts = new Guid("{85D38668-D19D-4C40-B082-CE431CBD6D31}");

            /// <summary>
            /// Support user right to enable cross company user management
            /// </summary>
            public static readonly Guid CrossCompanyAccess = new Guid("{8C7F1A91-B730-403A-A51A-705C24809F40}");

            /// <summary>
            /// User right the controls whether a user can use the Query Service to view (and export) another user's rights
            /// </summary>
            public static readonly Guid QueryUserRights = new Guid("{188E3F21-01F2-4FBA-84FE-808979A5B4C8}");

            /// <summary>
            /// Toggle whether a user can crete external users or not
            /// </summary>
            public static readonly Guid CreateExternalUsers = new Guid("120FD2C3-C112-4303-92FE-ED481D9FE9C3");

            /// <summary>
            /// Whether a user can view the completed folder
            /// </summary>
            public static readonly Guid ViewArchivedTasks = new Guid("{2DB585BD-85BE-4705-8348-93FFF0E48DC1}");

            /// <summary>
            /// Whether a user can split a voice task
            /// </summary>
            public static readonly Guid EnableSplitVoiceTask = new Guid("{911C5710-A132-429F-B68B-21F13A82A82D}");

            /// <summary>
            /// Partner Portal user rights
            /// </summary>
            public static class Portal
            {
                /// <summary>
                /// Whether a user can log in to the partner portal
                /// </summary>
                public static readonly Guid Login = new Guid("{DDA27386-D361-4A9E-BA2E-33720E63CE96}");
                /// <summary>
                /// Whether a user can view their own timesheet
                /// </summary>
                public static readonly Guid ViewOwnTimesheet = new Guid("{E80D1A06-B6D0-4C17-AD0B-A0F21AA74B1D}");
                /// <summary>
                /// Whether a user can view other user's timesheets
                /// </summary>
                public static readonly Guid ViewOtherUserTimeSheets = new Guid("{4F54932E-9941-4395-886D-CA7C164FF10D}");
                /// <summary>
                /// Whether a user can search by a task Id to view Audit details
                /// </summary>
                public static readonly Guid SearchByTaskId = new Guid("{97436FF7-02F2-4587-95A7-C504368A4006}");
                /// <summary>
                /// Whether a user can reconcile and edit their own timesheet
                /// </summary>
                public static readonly Guid EditOwnTimesheet = new Guid("{F3739A05-D865-4F32-97B3-BEB305A247D8}");
                /// <summary>
                /// Whether a user can reconcile and edit other user's timesheets
                /// </summary>
                public static readonly Guid EditOthersTimesheet = new Guid("{B51D8DFB-FF9C-4AFA-AD0D-B1762DB3D6FE}");
                /// <summary>
                /// Whether a user can edit departments and users for billing
                /// </summary>
                public static readonly Guid EditBilling = new Guid("{155B5C82-810D-4CFB-B365-CFC0B1E158FF}");
                /// <summary>
                /// Whether a user can view reports
                /// </summary>
                public static readonly Guid ViewReports = new Guid("{05A8D01D-BCDE-4B09-BBEE-91D783AA21A6}");
                /// <summary>
                /// Whether a user can edit the start and end time of their own timesheet
                /// This is a user right to control whether their time is created by playback time or start/end times
                /// </summary>
                public static readonly Guid EditOwnStartAndEndTimes = new Guid("{0FCD96EC-0D08-45AF-B936-EEF84D10B911}");
                /// <summary>
                /// Whether a user can view the start and end times in thier own and other user timesheets
                /// </summary>
                public static readonly Guid ViewStartAndEndTimes = new Guid("{43FEB955-6F61-499E-B966-8025D02CBC1D}");
                /// <summary>
                /// Whether a user can edit other user's start and end times
                /// </summary>
                public static readonly Guid EditOtherUsersStartAndEndTimes = new Guid("{272462D7-E645-4F3E-A616-A0F74015FB88}");
                /// <summary>
                /// Whether a user can enable utilisation reporting for a department
                /// </summary>
                public static readonly Guid EnableUtilisationReporting = new Guid("{6D27196C-DB93-4C75-BEF3-D28D0CA75A0E}");
            }
        }

        #endregion

        #region Default External Workflow Definitions

        /// <summary>
        /// Company has the same value as Folders.CWPGrp, so a Guid lookup cannot tell that workflow
        /// from the security folder.
        /// </summary>
        public class Workflows
        {
            /// <summary>
            /// Determines whether to transcribe Work For Items via the sender dept.
            /// </summary>
            public static readonly Guid MySecretary = new Guid("{DAABED06-22E7-4059-932A-ACE5268FDDF2}");
            /// <summary>
            /// Determines whether to transcribe Work For Items via the destination dept.
            /// </summary>
            public static readonly Guid Company = new Guid("{32BCF4A6-15B5-41A7-88E3-BF8E061B95D4}");
            /// <summary>
            /// Determines whether to transcribe Work For Items via the destination dept.
            /// </summary>
            public static readonly Guid CustomDestination = new Guid("{C9229C3B-4D89-402A-883B-A96FB7823609}");
            /// <summary>
            /// The workflow uid for items created via file service in a users folder.
            /// </summary>
            public static readonly Guid TaskImport = new Guid("{7E76A018-A1F6-4329-A4D2-52EA14F288F2}");
        }

        /// <summary>
        /// Obsolete. The compiler warns on use; only the SpeechRecognition identifier is declared
        /// here.
        /// </summary>
        [Obsolete("Use the guids defined in the Workflows class instead")]
        public class ExternalWorkflows
        {
            /// <summary>
            /// Identifier for external workflow
            /// </summary>
            public static readonly Guid SpeechRecognition = new Guid("{CC12C187-8BC9-481A-ADF7-AA514DA8F4A6}");
        }

        #endregion


        #region Default External Workflow Step Ids

        /// <summary>
        /// Transcribe has the same value as PelriRo.TranscriptionTextId. Code that checks a Guid
        /// against both will match either name.
        /// </summary>
        public class WorkflowSteps
        {
            /// <summary>
            /// Step which creates a transcription for a task
            /// </summary>
            public static readonly Guid Transcription = new Guid("6EDB998F-F0D4-4351-95CE-AB390AA890DA");

            /// <summary>
            /// Speech recognition transcribe step
            /// </summary>
            [Obsolete("Old SR code - Use the guids defined in BhSpeechRecognition.WorkflowSteps/TextIDs class instead")]
            public static readonly Guid Transcribe = new Guid("{91ACE519-C9CA-4DC2-B58C-A16F3031E5F2}");

            /// <summary>
            /// Speech recognition proof read step
            /// </summary>
            [Obsolete("Old SR code - Use the guids defined in in BhSpeechRecognition.WorkflowSteps/TextIDs class instead")]
            public static readonly Guid ProofRead = new Guid("{2114D3E5-EFC0-43DC-BEB6-50B42F57CA95}");

            /// <summary>
            /// Speech recognition reviewed step
            /// </summary>
            [Obsolete("Old SR code - Use the guids defined in in BhSpeechRecognition.WorkflowSteps/TextIDs class instead")]
            public static readonly Guid Reviewed = new Guid("{EBCC9880-78D6-4602-8098-6F713A9BC150}");
        }

        #endregion

        #region Transcription Server speaker profiles

        /// <summary>
        /// Used by transcription systems and stored against user profiles. 
        /// </summary>
        public class SpeakerProfiles
        {
            /// <summary>
            /// Guid.Empty, so any unset speaker profile Guid compares equal to this value. A caller
            /// cannot tell an unassigned profile from a deliberate NuanceAuthorDefault.
            /// </summary>
            public static readonly Guid NuanceAuthorDefault = Guid.Empty;
            /// <summary>
            /// The default speaker profile to use.
            /// </summary>
            public static readonly Guid Default = new Guid("{97DB5607-583C-48fe-9287-C341601AD876}");
            /// <summary>
            /// The default speaker profile to use for M-Modal servers.
            /// </summary>
            public static readonly Guid MModalDefault = new Guid("{8DDAF7C6-80A0-405E-A411-E2A6A97669F4}");
        }

        #endregion

        #region Workflow Step Icons

        /// <summary>
        /// Step type identifiers and the checks that sort them into internal and success/failure
        /// types.
        /// </summary>
        public class WorkflowStepTypes
        {
            /// <summary>
            /// Defines which workflow step types are handled internally by Workflow server instead of external launcher
            /// </summary>
            public static bool IsInternalStepType(Guid stepGuid)
            {
                // General is Guid.Empty, so an unset or default step type Guid counts as internal
                // and is handled by the workflow server, not the external launcher. Adding a new
                // internal step type means adding it here as well as declaring the field below; a
                // type declared but not listed goes to the external launcher. ReturnWorkToClient
                // and OutsourceTranscription are declared in this class but are not in this list,
                // so they are treated as external.
                return stepGuid == General ||
                    stepGuid == Print ||
                    stepGuid == SpeechRecognitionTranscription ||
                    stepGuid == Dict8Transcription || stepGuid == ScribeTech ||
                    stepGuid == MModalTranscription || stepGuid == FileExport ||
                    stepGuid == DocumentCreation ||
                    stepGuid == MModalCorrection;
            }

            /// <summary>
            /// Defines which internal workflow step types are allowed to have Success/Failure step options.
            /// </summary>
            public static bool IsSuccessFailStepType(Guid stepGuid)
            {
                // General and Print are internal but absent here, so they are not allowed
                // Success/Failure options. Every type in this list is also in IsInternalStepType,
                // so a step that passes this check is always internal as well. Keep both lists in
                // step when a type is added or removed.
                return stepGuid == SpeechRecognitionTranscription ||
                    stepGuid == Dict8Transcription ||
                    stepGuid == ScribeTech ||
                    stepGuid == MModalTranscription ||
                    stepGuid == FileExport ||
                    stepGuid == DocumentCreation ||
                    stepGuid == MModalCorrection;
            }

            /// <summary>
            /// Empty Guid - reserved for steps which may have any step option
            /// </summary>
            public static readonly Guid General = Guid.Empty;             // General
            /// <summary>
            /// Special internal step used to assert that a document has been printed
            /// </summary>
            public static readonly Guid Print = new Guid("{2AC0C437-8953-4749-BF19-14A55A66B5FF}");            // Internal Step, with options Printed
            /// <summary>
            /// Special internal step used in tests only, to return a workflow item to a client in demo and staging architectures
            /// </summary>
            public static readonly Guid ReturnWorkToClient = new Guid("532EE6C7-7FD4-4937-A340-8BC7FA9FBD96");            // Internal Step, with options Success + Failure
            /// <summary>
            /// Special internal step used to create an SR transcription
            /// </summary>
            public static readonly Guid SpeechRecognitionTranscription = new Guid("{BF8BB91C-B887-4C35-845F-BB8C9BCEAA77}"); // Internal Step, with options Success + Failure
            /// <summary>
            /// Special internal step used to create a Dictate8 transcription
            /// </summary>
            public static readonly Guid Dict8Transcription = new Guid("{D1C937F8-83E9-439B-BB8E-79422163A35C}");            // Internal Step, with options Success + Failure
            /// <summary>
            /// Special internal step used to create an M-Modal transcription
            /// </summary>
            public static readonly Guid MModalTranscription = new Guid("{64361692-5306-4A3C-ABD0-EC774B52F5ED}");           // Internal step, with options success and failure
            /// <summary>
            /// Special internal step used to create a ScribeTech transcription
            /// </summary>
            public static readonly Guid ScribeTech = new Guid("{F666A8C0-D596-481B-9421-2C8D33B4FFC4}");                    // internal step, with options
            /// <summary>
            /// Special internal step used for file export
            /// </summary>
            public static readonly Guid FileExport = new Guid("{B9647108-79BE-4F19-80E8-46363B0206C9}");                    // internal step, with options
            /// <summary>
            /// Special internal step used for document creation
            /// </summary>
            public static readonly Guid DocumentCreation = new Guid("{DD89436C-075B-4EF6-9974-1FE2807C19E8}");           // internal step, with options
            /// <summary>
            /// Deprecated in the workflow server
            /// </summary>
            public static readonly Guid OutsourceTranscription = new Guid("8C5AA89A-93C9-4970-B080-C8D0BD27B63E");
            /// <summary>
            /// Temporary internal step type for M-Modal Speech Correction used by the TalraLio M-Modal transcription adapter
            /// </summary>
            public static readonly Guid MModalCorrection = new Guid("{AE754D0B-C257-4FEA-9619-44694EE045E7}");
        }

        /// <summary>
        /// Step option identifiers and the check for options reserved to internal steps.
        /// </summary>
        public class OptionTypes
        {
            /// <summary>
            /// Defines which workflow step type options are reserved for internally handled workflow steps.
            /// </summary>
            public static bool IsInternalStepOptionType(Guid stepOptionGuid)
            {
                // General is Guid.Empty, so an option with no type set is treated as reserved for
                // internal steps. Approve, Reject and TaskNotAccepted are not in this list,
                // whatever their trailing comments say, so they are not reserved.
                return stepOptionGuid == General ||
                    stepOptionGuid == Printed ||
                    stepOptionGuid == Success ||
                    stepOptionGuid == Failure;
            }

            /// <summary>
            /// Options | Workflow Path Optons...
            /// </summary>
            public static Guid General = Guid.Empty;
            /// <summary>
            /// These option fields are static but not readonly, unlike most identifiers in this
            /// file, so any code can reassign them at run time. IsInternalStepOptionType reads the
            /// current values, so a reassignment changes which options it reports as reserved.
            /// </summary>
            public static Guid Approve = new Guid("{91105B07-89F3-4D7F-8C30-F39B463F4FDD}");
            public static Guid Reject = new Guid("{E187F6B5-AB33-4501-8984-B25434774D25}");                 // Internal Step
            public static Guid Success = new Guid("{859F38A7-74CD-439D-9CA2-1542E8126A5B}");    // Internal Step, Transcription Server
            public static Guid Failure = new Guid("{9DD69A2B-F8CE-4A1E-AB77-799459191B26}");    // Internal Step, Transcription Server
            public static Guid Printed = new Guid("{77CC9382-8CE2-45FE-9233-5FAB7C3C15FC}");    // Internal Step
            public static Guid TaskNotAccepted = new Guid("{8B6695AA-525A-4F83-8C88-2133172D1AAD}"); // Support for outsourced transcription web api
        }
        #endregion

     
        #region Workflow Error Message Ids
        /// <summary>
        /// Identifiers for transcription failure messages, one per transcription service.
        /// </summary>
        public class WorkflowErrorMessages
        {
            /// <summary>
            /// SR Transcription failed
            /// </summary>
            public static readonly Guid SRFailed = new Guid("{D4D15E35-4DDF-4de9-8024-1A1D50390B7B}");
            /// <summary>
            /// Dictate8 transcription failed
            /// </summary>
            public static readonly Guid Dict8Failed = new Guid("{0D38F091-6B4D-440A-A753-F0F8D04BE811}");
            /// <summary>
            /// ScribeTech transcription failed
            /// </summary>
            public static readonly Guid ScribeTechFailed = new Guid("{B8AEDDA3-4BBD-48f6-BAAF-032270CA35F6}");
        }
        #endregion

        #region Column Ids
        /// <summary>
        /// Column identifiers for profiling data, and the name mapping that links them.
        /// </summary>
        public class Columns
        {
            #region Profiling
            /// <summary>
            /// Column which determines objects validated via profiling
            /// </summary>
            public static readonly Guid ProfilingDocumentType = new Guid("{C47CE475-612C-4CBC-926A-0F2FF524FC0A}");
            /// <summary>
            /// Column which determines objects validated via profiling
            /// </summary>
            public static readonly Guid ProfilingParent = new Guid("{DAFD0524-7691-4683-9585-5FD61B9035D2}");
            /// <summary>
            /// Column which determines objects validated via profiling
            /// </summary>
            public static readonly Guid ProfilingChild = new Guid("{482EAE64-959B-43E0-911D-9462ECE01DA5}");
            /// <summary>
            /// Column which determines objects validated via profiling
            /// </summary>
            public static readonly Guid ProfilingLocation = new Guid("{B797DFCF-5D5C-47AA-A36C-B6B4A79E0776}");
            /// <summary>
            /// Column which determines objects validated via profiling
            /// </summary>
            public static readonly Guid ProfilingDateOfBirth = new Guid("{C966F52D-6D74-4729-B02E-C509AAF099EC}");
            /// <summary>
            /// Column which determines objects validated via profiling
            /// </summary>
            public static readonly Guid ProfilingNotes = new Guid("{5D3C9EFB-9322-48B1-AED8-40582558B0F7}");
            #endregion

            #region Hub Profiling
            /// <summary>
            /// The Guid strings here mix upper and lower case. Guid parsing ignores case, so
            /// equality with the same Guid in either case still holds. Only a comparison of the
            /// string forms would be case-sensitive.
            /// </summary>
            public static readonly Guid HubProfilingWorkType = new Guid("{70545D51-8C7F-4DDE-B413-928E5F369B60}");
            public static readonly Guid HubProfilingParent = new Guid("{285439f8-1be4-4584-919b-c9afaba29a5f}");
            public static readonly Guid HubProfilingChild = new Guid("{29a9b507-4b42-4f7e-9421-a04c0520f802}");
            public static readonly Guid HubProfilingLocation = new Guid("{3ba78271-ae73-48fe-9a63-04162fcf4533}");
            public static readonly Guid HubProfilingDateTime = new Guid("{054879EE-377F-461D-BD4A-14ACF52CD37E}");
            public static readonly Guid HubProfilingWorkTypeDescription = new Guid("{D978209C-070D-4745-9525-CEBE3646F7E7}");
            public static readonly Guid HubProfilingParentDescription = new Guid("{3afcfd65-e3d6-4ce1-bbeb-22290d2873bc}");
            public static readonly Guid HubProfilingChildDescription = new Guid("{9bb122a6-d954-4642-b949-204339b04ca0}");
            public static readonly Guid HubProfilingLocationDescription = new Guid("{03baffa2-e969-4aad-8668-6d6acc399e23}");
            public static readonly Guid HubProfilingDateTimeDescription = new Guid("{0A0D13B3-2334-4B53-9327-AC07080E2E13}");
            #endregion

            /// <summary>
            /// Maps a lower-case profiling column name to every column Guid that carries that
            /// value: the classic profiling column first, then the Hub column, then the Hub
            /// description column. For example "profiling_parentname" gives three Guids, while
            /// "profiling_notes" gives only ProfilingNotes because no Hub notes column is declared.
            /// "profiling_datetime" maps to ProfilingDateOfBirth, not to a date-time column of the
            /// same name. The property has a public setter and the lists are mutable, so any caller
            /// can replace or edit the mapping. Dictionary lookups are case-sensitive, so a caller
            /// with a differently cased name gets no match.
            /// </summary>
            public static Dictionary<string, List<Guid>> NameMapping { get; set; } = new Dictionary<string, List<Guid>>()
            {
                { "profiling_documenttype", new List<Guid> { ProfilingDocumentType, HubProfilingWorkType, HubProfilingWorkTypeDescription } },
                { "profiling_parentname", new List<Guid> { ProfilingParent, HubProfilingParent, HubProfilingParentDescription } },
                { "profiling_childname", new List<Guid> { ProfilingChild, HubProfilingChild, HubProfilingChildDescription } },
                { "profiling_location", new List<Guid> { ProfilingLocation, HubProfilingLocation, HubProfilingLocationDescription } },
                { "profiling_datetime", new List<Guid> { ProfilingDateOfBirth, HubProfilingDateTime, HubProfilingDateTimeDescription } },
                { "profiling_notes", new List<Guid> { ProfilingNotes } }
            };

        }

        #endregion
    }
}
