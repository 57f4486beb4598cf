/*
 * Defines the data contracts that WCF services and clients exchange. These are plain classes whose
 * [DataMember] fields and properties DataContractSerializer writes and reads, covering tasks,
 * rights, speech recognition licensing, workflows and their steps, groups and folders, sessions,
 * sites, LAN docking mappings and orders. Most types carry no logic; the few methods supply value
 * equality (by session id, user guid or property value), a copy of a document type, a column-order
 * comparison and a mapping from a data row. Members marked IsRequired = false may be absent from
 * incoming data and then keep their type defaults, so data written without them can still be read.
 * The serializer creates instances without running constructors or field initialisers, so defaults
 * set in code apply only to objects built with new.
 */
using TalraLio.Core;
using TalraLio.Specialized.DataContracts;
using TalraLio.NetCommon;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using TalraLio.Core.WCF.DataTypes.Workflow;
using TalraLio.Core.WCF.DataTypes;

namespace TalraLio.Core
{
	[DataContract]
	[Serializable]
	public class BhWaveFormat
	{
		[DataMember]
		public int WaveFormatId { get; set; }
		
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Returns Name, so formatting the object as text shows its name; gives null when Name was
		/// never set.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}
	}

	[DataContract]
	[Serializable]
	public class UserRightInfo
	{
		[DataMember]
		public Guid UserGuid;
		[DataMember]
		public Guid GroupGuid;
		[DataMember]
		public Guid RightGuid;
	    /// <summary>
	    /// Builds an instance from a row that must hold BH_UserGuid, BH_GroupGuid and BH_RightGuid
	    /// columns. A missing column makes the DataRow indexer throw ArgumentException, and a
	    /// DBNull value fails the Guid cast with InvalidCastException.
	    /// </summary>
	    public static UserRightInfo FromDataRow(System.Data.DataRow row)
	    {
	        UserRightInfo rightInfo = new UserRightInfo();
	        rightInfo.UserGuid = (Guid)row["BH_UserGuid"];
	        rightInfo.GroupGuid = (Guid)row["BH_GroupGuid"];
	        rightInfo.RightGuid = (Guid)row["BH_RightGuid"];
	        return rightInfo;
	    }
	}

	[Serializable]
	[DataContract]
	public class BasicTaskInfo
	{
		[DataMember]
		public Guid TaskGuid;
		[DataMember]
		public string Title;
		[DataMember]
		public Guid AuthorGuid;
	}

	/// <summary>
	/// Extends BasicTaskInfo, so a serialized TaskInfo carries TaskGuid, Title and AuthorGuid as
	/// well as the members below.
	/// </summary>
	[Serializable]
	[DataContract]
	public class TaskInfo : BasicTaskInfo
	{
		[DataMember]
		public Guid StateGuid;
		[DataMember]
		public string AuthorName;
		[DataMember]
		public TimeSpan Length;
		[DataMember]
		public Guid? LockedByUserGuid;
		[DataMember]
		public Guid WorkflowGuid;
		[DataMember]
		public Guid WorkflowStepGuid;
		[DataMember]
		public Guid WorkflowStepTypeGuid;
			
		/// <summary>
		/// From here on the members are optional on the wire. Data lacking any of them still
		/// deserializes and leaves that member at its type default: false, null, Guid.Empty or 0.
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool FileRequired;
		[DataMember(IsRequired = false)]
		public DateTime? CreationDate;
		[DataMember(IsRequired = false)]
		public Guid Priority;
		[DataMember(IsRequired = false)]
		public DateTime? PriorityEscalate;
		[DataMember(IsRequired = false)]
		public DateTime? RequiredBy;
		[DataMember(IsRequired = false)]
		public int TimezoneOffset;
		[DataMember(IsRequired = false)]
		public DictationSource Source;
		[DataMember(IsRequired = false)]
		public string WorkType;
		[DataMember(IsRequired = false)]
		public int TaskType;
		[DataMember(IsRequired = false)]
		public int ReferenceId;

	}

	/// <summary>
	/// Two instances are equal when their userGuid values match, and userName plays no part.
	/// GetHashCode hashes the same guid, so through IEquatable the type can act as a key in
	/// hash-based generic collections.
	/// </summary>
	[DataContract]
	[Serializable]
	public class SpeechRecognitionUserInfo : IEquatable<SpeechRecognitionUserInfo>
	{
		[DataMember]
		public Guid userGuid;
		[DataMember]
		public string userName;

		public bool Equals(SpeechRecognitionUserInfo other)
		{
			// A null other gives false rather than throwing.
			return other != null && this.userGuid.Equals(other.userGuid);
		}

		public override int GetHashCode()
		{
			return this.userGuid.GetHashCode();
		}
	}

	[DataContract]
	[Serializable]
	public class SpeechRecognitionLicenceInfo
	{
		[DataMember]
		public bool isLicenced;
		[DataMember]
		public LicenseChecker.SpeechRecognitionLicenceMode licenceMode;
		[DataMember]
		public int maximumServers;
		[DataMember]
		public int maximumUsers;
		[DataMember]
		public bool licenceExpires;
		[DataMember]
		public DateTime licenceExpiryDate;
		[DataMember]
		public int licenceGracePeriod;
	}

	[DataContract]
	public class SpeechRecognitionTrainingTimes
	{
		[DataMember]
		public Guid userGuid;
		[DataMember]
		public string userName;
		[DataMember]
		public DictationSource dictationSource;
		[DataMember]
		public TimeSpan trainingTime;
	}

	[DataContract]
	[Serializable]
	public class TranscriptionSettings
	{
		[DataMember]
		public TaskPrioritisation taskPrioritisation;
	    [DataMember]
	    public SentenceSpacing Spacing;
	}

	[DataContract]
	public class CustomerAccountData
	{
		[DataMember]
		public Guid guid;
		[DataMember]
		public string name;
		[DataMember]
		public string desc;
		[DataMember]
		public CustomerAccountStatus status;
		[DataMember]
		public DateTime trialExpiryDate;
	}

	[DataContract]
	public class TaskEscalationData
	{
		[DataMember]
		public Guid taskGuid;
		[DataMember]
		public Guid workflowFrom;
		[DataMember]
		public Guid workflowTo;
		[DataMember]
		public DateTime escalationTime;
		[DataMember]
		public DateTime sendDateTimeUTC;
		[DataMember]
		public bool escalateOnWeekends;
		[DataMember]
		public int timezoneOffset;
		[DataMember]
		public Guid authorGuid;
		[DataMember]
		public EscalateIndicator escalateIndicator;
		[DataMember]
		public short minutesWarning;
	 	[DataMember]
		public bool notifyHasEscalated;
	}

	[DataContract]
	public class ProfilingDocumentType : ICloneable
	{

		[DataMember]
		public Guid documentTypeGuid;
		[DataMember]
		public string displayName;
		[DataMember]
		public string description;
		[DataMember]
		public string filename;
		[DataMember]
		public string saveLocation;
	    [DataMember]
	    public List<Guid> departmentsUsedBy;
	    [DataMember]
	    public Guid? defaultWorkflow;
	    [DataMember]
	    public Guid? defaultPriority;
		[DataMember]
		public int documentTypeID;
		[DataMember]
		public int Version;
		/// <summary>
		/// The next four members are IsRequired = true, so deserializing data that lacks any of
		/// them throws a SerializationException, while the members after them are optional.
		/// </summary>
		[DataMember(IsRequired = true)]
		public int EffortEstimateType;
		[DataMember(IsRequired = true)]
		public double EffortEstimateCostMultiplier;
		[DataMember(IsRequired = true)]
		public TimeSpan EffortEstimate;
		[DataMember(IsRequired = true)]
		public bool Disabled;
		[DataMember(IsRequired = false)]
		public Guid? FormId;
		[DataMember(IsRequired = false)]
		public bool IsGlobal;
		[DataMember(IsRequired = false)]
		public int Usage;
		[DataMember(IsRequired = false)]
		public bool DeadlineManagement;

		/// <summary>
		/// Copies every field into a new instance. departmentsUsedBy gets its own list through
		/// GetRange over its whole length, so adding or removing departments on the clone leaves
		/// the original list untouched. A null list stays null. Guids and nullables are value types
		/// and strings are immutable, so sharing them links nothing between the two objects.
		/// Callers receive object and must cast it back.
		/// </summary>
		public object Clone()
	    {
			return new ProfilingDocumentType()
			{
				documentTypeGuid = this.documentTypeGuid,
				displayName = this.displayName,
				description = this.description,
				filename = this.filename,
				saveLocation = this.saveLocation,
				departmentsUsedBy = this.departmentsUsedBy != null ? this.departmentsUsedBy.GetRange(0, this.departmentsUsedBy.Count) : null,
				defaultWorkflow = this.defaultWorkflow,
				defaultPriority = this.defaultPriority,
				EffortEstimateType = this.EffortEstimateType,
				EffortEstimateCostMultiplier = this.EffortEstimateCostMultiplier,
				EffortEstimate = this.EffortEstimate,
				Disabled = this.Disabled,
				FormId = this.FormId,
				IsGlobal = this.IsGlobal,
				Usage = this.Usage,
				DeadlineManagement = this.DeadlineManagement,
				documentTypeID = this.documentTypeID,
				Version = this.Version
			};
		}
	}

	[DataContract]
	public class WorkflowEscalation
	{
		[DataMember]
		public Guid WorkflowFrom;
		[DataMember]
		public Guid WorkflowTo;
		[DataMember]
		public DateTime EscalationTime;
		[DataMember]
		public bool EscalateOnWeekends;
	}

	[DataContract]
	public class LanDockingTaskDetails
	{
		[DataMember]
		public string AuthorName;
		[DataMember]
		public string WorkflowName;
		[DataMember]
		public string PriorityName;
		[DataMember]
		public string Password;
	}

	[DataContract]
	public class LanDockingUserMapping
	{
		[DataMember]
		public string DeviceUserName;
		[DataMember]
		public Guid TalraLioUserGuid;
		[DataMember]
		public string TalraLioDisplayName;
		[DataMember]
		public bool IsDefaultUser;
	}

	[DataContract]
	public class LanDockingPriorityMapping
	{
		[DataMember]
		public string DevicePriorityName;
		[DataMember]
		public Guid TalraLioPriorityGuid;
		[DataMember]
		public string TalraLioPriorityName;
	}

	[DataContract]
	public class LanDockingWorkflowMapping
	{
		[DataMember]
		public string DeviceWorkflowName;
		[DataMember]
		public Guid TalraLioWorkflowGuid;
		[DataMember]
		public string TalraLioWorkflowName;
	}

	[DataContract]
	public class LanDockingPasswordMapping
	{
		[DataMember]
		public string DeviceIdentifier;
		[DataMember]
		public string DevicePassword;
	}

	[DataContract]
	public class SessionDisplayFieldMapping
	{
		[DataMember]
		public Guid DisplayFieldGuid { get; set; }
		[DataMember]
		public string DisplayName { get; set; }
		[DataMember]
		public string FieldId { get; set; }
		[DataMember]
		public int FieldOrder { get; set; }
	}

	[DataContract]
	public class SessionDisplayField
	{
		[DataMember]
		public Guid DisplayFieldGuid { get; set; }
		[DataMember]
		public string FieldName { get; set; }
	}

	[DataContract]
	public class WorkflowDataEx
	{
		[DataMember]
		public Guid guid;
		[DataMember]
		public string name;
		[DataMember]
		public string description;
		[DataMember]
		public string caption;
		[DataMember]
		public int sortorder;
		[DataMember]
		public Guid iconGuid;
		[DataMember]
		public List<GroupDataEx> groups;
		[DataMember]
		public bool escalates;
		[DataMember]
		public Guid escalateTo;
		[DataMember]
		public DateTime escalationTime;
		[DataMember]
		public bool escalateOnWeekends;
		[DataMember]
		public int escalateAlertPeriodMinutes;
		[DataMember]
		public bool notifyEscalateOccurred;

		[DataMember]
		public List<WorkflowStep> steps;
	}

	[DataContract]
	public class WorkflowStep
	{
		[DataMember]
		public Guid StepGuid;

		[DataMember]
		public string Name;

		/// <summary>
		/// Gives a step built with new an empty options list; a deserialized step gets whatever the
		/// stream holds, since the serializer skips field initialisers.
		/// </summary>
		[DataMember]
		public List<WorkflowStepOption> Options = new List<WorkflowStepOption>();

		[DataMember]
		public FolderDataEx Destination;

		[DataMember]
		public Guid TextIdentifier;

		[DataMember]
		public bool IsInitialStep;

		[DataMember]
		public StepOptions StepOptions;

		[DataMember]
		public Guid StepType;

		[DataMember]
		public Guid? FragmentInstance;

		/// <summary>
		/// Keyed by Guid, and initialised on the same terms as Options: empty for new steps, taken
		/// from the stream on deserialization.
		/// </summary>
		[DataMember]
		public Dictionary<Guid, ExtendedPropertyValue> StepProperties = new Dictionary<Guid, ExtendedPropertyValue>();
	}

	[DataContract]
	public class WorkflowStepOption
	{
		[DataMember]
		public Guid OptionGuid;

		[DataMember]
		public string Name;

		[DataMember]
		public short Order;

		[DataMember]
		public Guid? TargetStep;

		[DataMember]
		public bool IsSystemState;

		[DataMember]
		public Guid OptionType;

		/// <summary>
		/// Optional, so data without it leaves the flag false. EmitDefaultValue = true writes the
		/// member even when it is false.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = true)]
		public bool HiddenInClient;

		/// <summary>
		/// True only when OptionGuid equals PelriRo.DictationState.Complete; OptionType and
		/// TargetStep are not consulted.
		/// </summary>
		public bool HasCompleteOptionGuid()
		{
			return this.OptionGuid == PelriRo.DictationState.Complete;
		}

	}

	[DataContract]
	public class WorkflowStepType
	{
		[DataMember]
		public Guid WorkflowStepTypeGuid;

		[DataMember]
		public string Name;

		[DataMember]
		public bool Visible;

		[DataMember]
		public List<WorkflowStepOptionType> OptionTypes;

		[DataMember]
		public List<ExtendedProperty> StepTypeProperties;

		/// <summary>
		/// Sets Visible to true for types built with new. A deserialized instance takes Visible
		/// from the stream instead, since the constructor does not run then.
		/// </summary>
		public WorkflowStepType()
		{
			this.Visible = true;
		}
	}

	[DataContract]
	public class ExtendedProperty
	{
		[DataMember]
		public Guid PropertyGuid;

		[DataMember]
		public string Name;

		[DataMember]
		public int ControlType;
	}

	[DataContract]
	public class ExtendedPropertyValue
	{
		[DataMember]
		public string Description;

		[DataMember]
		public object Value;

		[DataMember]
		public int DataType;

		/// <summary>
		/// Equality looks only at Value, using Value's own Equals. Description and DataType are
		/// ignored, and when this instance's Value is null the result is false.
		/// </summary>
		public override bool Equals(object obj)
		{
			ExtendedPropertyValue target = obj as ExtendedPropertyValue;
			if (target == null)
			{
				return false;
			}

			return Value != null && Value.Equals(target.Value);
		}

		public override int GetHashCode()
		{
			// Hashes Value in the same way, with 0 for null, so values that compare equal also
			// hash equal.
			return Value != null ? Value.GetHashCode() : 0;
		}
	}

	[DataContract]
	public class FolderDataEx
	{
		[DataMember]
		public Guid guid;
		[DataMember]
		public string name;
		[DataMember]
		public string description;
		[DataMember]
		public bool folderIsUser;
	}

	[DataContract]
	public class GroupDataEx
	{
		[DataMember]
		public Guid guid;
		[DataMember]
		public string name;
		[DataMember]
		public string description;
		[DataMember]
		public int type;
		[DataMember]
		public string departmentName;
		/// <summary>
		/// childGroups, parentGroups and rights all hold GroupDataEx again, so serializing a group
		/// also writes, as nested copies, every group reachable through these lists.
		/// </summary>
		[DataMember]
		public List<FolderDataEx> foldersCanSee;
		[DataMember]
		public List <GroupDataEx> childGroups;
		[DataMember]
		public List <GroupDataEx> parentGroups;
		[DataMember]
		public List <GroupDataEx> rights;
	}

	[DataContract]
	public class SessionData
	{
	    // Session Identifier
	    [DataMember]
	    public string sessionId;

	    // Session Name e.g. Session 1
	    [DataMember]
	    public string name;

	    // Session Date
	    [DataMember]
	    public DateTime date;

	    // Default implementation required to match different objects with the same dataitemid.
	    public override int GetHashCode()
	    {
	        // Uses the same invariant, case-insensitive comparer as Equals, so "ABC" and "abc"
	        // hash alike. Without a sessionId it falls back to the reference-based hash, matching
	        // the reference equality that Equals then uses.
	        if (sessionId != null)
	        {
	            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(sessionId);
	        }
	        else
	        {
	            return base.GetHashCode();
	        }
	    }

	    // Default implementation required to match different objects with the same dataitemid.
	    public override bool Equals(object obj)
	    {
	        // Without a sessionId only the same instance counts as equal. Otherwise obj must be a
	        // SessionData whose sessionId matches ignoring case; a null or non-SessionData obj
	        // gives false, and so does one whose own sessionId is null.
	        if (sessionId == null)
	        {
	            return base.Equals(obj);
	        }
	        else
	        {
	            SessionData otherSessionData = obj as SessionData;
	            if (otherSessionData != null)
	            {
	                return sessionId.Equals(otherSessionData.sessionId, StringComparison.InvariantCultureIgnoreCase);
	            }
	            else
	                return false;
	        }
	    }

	} // public class SessionData

	[DataContract]
	public class SessionFieldData
	{
	    // Field Identifier
	    [DataMember]
	    public string fieldId;

	    // Field Display name
	    [DataMember]
	    public string displayName;

	    // Backwards compatibility variable
	    [DataMember]
	    public string customAttributeName;

	    // Field Order
	    [DataMember]
	    public int columnOrder;

	    // States if the field is set by the admin and the value is therefore common to all users...
	    [DataMember]
	    public bool isSessionLevel;
	    // Field Security
	    [DataMember(IsRequired = false, EmitDefaultValue = true)]
	    public int encryptionMode;
	    /// <summary>
	    /// Fits Comparison&lt;SessionFieldData&gt; for List.Sort. It returns a negative, zero or
	    /// positive value as x's columnOrder is lower than, equal to or higher than y's: for 3 and
	    /// 5 it returns -2, which sorts x first. A null argument throws NullReferenceException.
	    /// </summary>
	    public static int CompareFieldsByColumnOrder(SessionFieldData x, SessionFieldData y)
	    {
	        return x.columnOrder - y.columnOrder;
	    }
	} // public class SessionFieldData

	[DataContract]
	public class SessionItemData
	{
	    // Session Identifier
	    [DataMember]
	    public string sessionId;

	    // Session item identifier
	    [DataMember]
	    public string itemId;

	    // Session item values
	    [DataMember]
	    public List<SessionItemValueData> itemValues;

		// Session users
		[DataMember]
		public List<String> users;

	    /// <summary>
	    /// Starts both lists empty for objects built with new; deserialized instances get their
	    /// lists from the stream.
	    /// </summary>
	    public SessionItemData()
	    {
	        itemValues = new List<SessionItemValueData>();
			users = new List<string>();
	    }

	} //public class SessionItemData

	[DataContract]
	public class SessionItemValueData
	{
		// Session Identifier
		[DataMember]
		public string sessionId;

		// Session item identifier
		[DataMember]
		public string itemId;

		// Field Identifier
		[DataMember]
		public string fieldId;

		// Field value
		[DataMember]
		public string fieldValue;

	} //public class SessionItemValueData

	[DataContract]
	public class SiteData
	{
	    // Site Identifier
	    [DataMember]
	    public Guid siteId;

	    //////////////////////////////////////////////////////////////////////////////////
	    // Client settings - can override server settings.

	    // Override server settings with client encryption level
	    [DataMember]
	    public EncryptionLevel encryptionLevel;

	    // Department site identifer
	    [DataMember(IsRequired = false, EmitDefaultValue = true)]
	    public byte[] departmentSiteId;
	    // Site Security
	    [DataMember(IsRequired = false, EmitDefaultValue = true)]
	    public int encryptionMode;

		// URL of the TalraLio website
		[DataMember]
		public string WebsiteAddress;

	} // public class SiteData

	[DataContract]
	public class TextCommandGroupSetting
	{
	    [DataMember]
	    public Guid id;
	    [DataMember]
	    public String displayName;
	    [DataMember]
	    public bool enabled; 
	}

	[DataContract]
	public class OutsourceTaskData
	{
	    [DataMember]
	    public Guid TaskGuid;
		[DataMember]
		public int Agency;

		[DataMember]
		public Guid AuthorGuid;
		[DataMember]
		public string TaskId;
		[DataMember]
		public int OutsourceTaskState;
		[DataMember]
		public int ServiceId;
		[DataMember]
		public string LocalId;
	}

	[DataContract]
	public class PasswordExpirySettingInfo
	{
		[DataMember]
		public bool Enabled
		{
			get;
			set;
		}

		[DataMember]
		public int ExpiryLengthDays
		{
			get;
			set;
		}
	}

	[DataContract]
	public class OrderInfo : IExtensibleDataObject
	{
		[DataMember]
		public string SourceName
		{ get; set; }

		[DataMember]
		public string Data
		{
			get; set;
		}

		/// <summary>
		/// Through IExtensibleDataObject the serializer stores members it does not recognise here
		/// and writes them back on serialization, so data from a contract with more members
		/// survives a round trip. The property itself is not a DataMember.
		/// </summary>
		public ExtensionDataObject ExtensionData { get; set; }
	}

	[DataContract]
	public class CompanyOrderDetail
	{
		[DataMember]
		public Guid OrderGuid
		{ get; set; }

		[DataMember]
		public string CompanyName
		{
			get; set;
		}

		[DataMember]
		public string FirstName
		{
			get; set;
		}

		[DataMember]
		public string LastName
		{ get; set; }

		[DataMember]
		public string CustomerEmail
		{
			get; set;
		}

		[DataMember]
		public string CustomerReference
		{
			get; set;
		}

		/// <summary>
		/// Held as an int rather than an enum, so any number passes through this contract
		/// unchecked.
		/// </summary>
		[DataMember]
		public int TalraLioUserType
		{ get; set; }

		[DataMember]
		public string Language
		{ get; set; }

		[DataMember]
		public int Licenses
		{ get; set; }
	}
}
