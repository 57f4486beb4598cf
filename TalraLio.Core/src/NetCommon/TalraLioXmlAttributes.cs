/*
 * Declares the XML attribute names used on documents, database objects, folders, icons and tasks
 * as string constants, one class per kind of element. Code that writes an element and code that
 * reads it both take the name from here, so the spelling only has to agree in one place. XML
 * attribute names are case-sensitive, so mixed-case values such as Name, TaskType and StartTime
 * must be matched exactly as written.
 */
using System;

namespace TalraLio.NetCommon
{
	/// <summary>
	/// HandHeld XML Attributes
	/// </summary>
	public class BHXmlAttributes
	{
		public const string Title				= "title";
		public const string DocumentType		= "documenttype";
		public const string MatterNumber		= "matternumber";
		/// <summary>
		/// The constant is named ClientNumber, but the attribute it names is clientref, the same
		/// string as BHTaskAttributes.ClientRef.
		/// </summary>
		public const string ClientNumber		= "clientref";
		public const string DocumentId			= "documentid";
		public const string FileRequired		= "filerequired";
		/// <summary>
		/// Notes maps to the description attribute. That is the same key as
		/// BHTaskAttributes.Description and BHFolderAttributes.Description.
		/// </summary>
		public const string Notes				= "description";
		public const string State				= "state";
		/// <summary>
		/// The value lockuser is also held by BHTaskAttributes.LockedUser, so both constants
		/// address the same attribute.
		/// </summary>
		public const string LockUser			= "lockuser";
		public const string CustomDocumentId	= "customdocumentid";
		public const string CustomDocumentFolder= "docfolder";
		public const string DocumentAuthor      = "documentauthor";
		public const string Database            = "documentdatabase";
		public const string Category            = "documentcategory";
        public const string DocumentExists      = "documentexists";
	}

    /// <summary>
    /// Holds only the guid key, which has the same value as the Guid constants in
    /// BHFolderAttributes and BHTaskAttributes.
    /// </summary>
    public class BHXmlDbObjectAttributes
    {
        public const string Guid = "guid";
    }

	/// <summary>
	/// HandHeld FolderAttributes
	/// </summary>
	public class BHFolderAttributes
	{
		public const string Guid			= "guid";
		public const string Source			= "source";
		public const string Visible			= "visible";
		public const string ID				= "id";
		/// <summary>
		/// Name, UserFolder and Depth are capitalised, unlike the other folder keys. An attribute
		/// spelled name in lower case will not match them.
		/// </summary>
		public const string Name			= "Name";
		/// <summary>
		/// The constant is named IconGuid but its value is icon. BHIconAttributes.IconGuid is
		/// iconguid, so the two constants are not interchangeable.
		/// </summary>
		public const string IconGuid		= "icon";
		public const string Type			= "type";
		public const string Description		= "description";
		public const string Owner			= "owner";
		public const string Parent			= "parent";
        public const string UserFolder      = "UserFolder";
        public const string Depth           = "Depth";
	}

	/// <summary>
	/// TalraLio Icon Attributes
	/// </summary>
	public class BHIconAttributes
	{
		public const string Ts				= "ts";
		public const string Deleted			= "deleted";
		public const string TranType		= "trantype";
		public const string RollbackRcd		= "rollbackrcd";
		public const string IconGuid		= "iconguid";
		public const string File			= "file";
		public const string ElementType		= "elementtype";
		public const string Location		= "location";
	}

	/// <summary>
	/// Several task keys repeat values from BHXmlAttributes, such as documenttype, matternumber and
	/// documentauthor, so either class's constant reads the same attribute.
	/// </summary>
	public class BHTaskAttributes
	{
		public const string Guid			    = "guid";
		public const string State			    = "state";
		public const string StateGuid		    = "stateguid";
		/// <summary>
		/// TaskType is capitalised, unlike most task keys, and must be matched in that exact case.
		/// </summary>
		public const string TaskType            = "TaskType";
		public const string Created			    = "created";
		public const string Length			    = "length";
		public const string Title			    = "title";
		public const string Open			    = "open";
		public const string Modified		    = "modified";
		public const string FileGuid		    = "fileguid";
        public const string Filename            = "filename";
        public const string LocalFilename        = "localfilename";
		public const string Priority		    = "priority";
		public const string PriorityGuid	    = "priorityguid";
		public const string Author			    = "author";
		public const string AuthorName		    = "authorname";
		public const string SubmittedBy		    = "submittedby";
		public const string SubmittedByName	    = "submittedbyname";
		public const string WorkflowGuid	    = "workflowguid";
		public const string WorkflowStepGuid    = "workflowstepguid";
		public const string WorkflowStep	    = "workflowstep";
		public const string PriorityEscalate	= "priorityescalate";
		public const string RequiredBy			= "requiredby";
		public const string CompletionDate		= "completiondate";
		/// <summary>
		/// The Attr prefix belongs only to the constant names. The attributes themselves are
		/// StartTime, EndTime, UseTime and Position, all capitalised.
		/// </summary>
		public const string AttrStartTime		= "StartTime";
		public const string AttrEndTime			= "EndTime";
		public const string AttrUseTime			= "UseTime";
        public const string AttrPosition        = "Position";
        public const string Confidential        = "confidential";
        public const string ConfidentialIcon    = "confidentialicon";
		/// <summary>
		/// The constant is spelled StateEcalate, while its value is stateescalate.
		/// </summary>
		public const string StateEcalate		= "stateescalate";

		//Destination fields
		public const string Description			= "description";
		public const string DocumentType		= "documenttype";
		public const string FileRequired		= "filerequired";
		public const string MatterNumber		= "matternumber";
		public const string DocumentID			= "documentid";
		public const string Destination			= "destination";
        public const string Locked              = "locked";
        public const string LockedUser          = "lockuser";
        /// <summary>
        /// LockedUser and LockedUserGuid are separate keys, lockuser and lockuserguid, so an
        /// element can carry both.
        /// </summary>
        public const string LockedUserGuid      = "lockuserguid";
        public const string PhysicalFileIcon    = "physicalfileicon";
        public const string Deleted             = "deleted";
        public const string SourceTimezone      = "sourcetimezone";
        public const string DocumentDatabase    = "documentdatabase";
        public const string DocumentCategory    = "documentcategory";
        public const string DocumentAuthor      = "documentauthor";
        public const string ClientRef           = "clientref";
        public const string Message             = "message";
        public const string Forecolour          = "forecolour";
        public const string ObjectGuid          = "objectguid";
        public const string BhfFilepath         = "bhffilepath";
        public const string SpeechRecognitionIcon      = "speechrecognitionicon";
        public const string ConfidentialSend = "confidentialsend";
        public const string AttachedDocIcon = "attacheddocicon";
        public const string CustomDestination="customdestination";
        public const string CustomDestinationName = "customdestinationname";
        public const string CustomDestinationOwner = "customdestinationowner";
        public const string ConfidentialTitle = "confidentialtitle";
        public const string CustomDestinationIsUser = "customdestinationisuser";
    }
}
