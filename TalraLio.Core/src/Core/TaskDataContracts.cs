using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace TalraLio.Core
{
    /// <summary>
    /// DataContract class that is used for auxiliary files.
    /// </summary>
    [DataContract]
    public class AuxiliaryFileInfo
    {
        /// <summary>
        /// GUID of file.
        /// </summary>
        [DataMember]
        public Guid FileGuid;

        [DataMember]
        public AuxiliaryFileType Type;

        /// <summary>
        /// This indicates how the file is stored for this DICTATION and gets set by
        /// UpdatingDataService.
        /// </summary>
        [DataMember]
        public string FileLocation;

        /// <summary>
        /// name of the file.
        /// </summary>
        [DataMember]
        public string FileName;

        /// <summary>
        /// description of the file.
        /// </summary>
        [DataMember]
        public string FileDescription;

        [DataMember]
        public DateTime ModifiedDate;

        /// <summary>
        /// GUID of task it belongs to.
        /// </summary>
        [DataMember]
        public Guid TaskGuid;

        [DataMember]
        public Guid OwnerGuid;

        [DataMember]
        public string OwnerName;

        [DataMember]
        public Guid LocationGuid;

        /// <summary>
        /// Every column must be present and non-null, or the cast throws. OwnerName is not filled
        /// from the row.
        /// </summary>
        public static AuxiliaryFileInfo FromDataRow(DataRow row)
        {
            AuxiliaryFileInfo info = new AuxiliaryFileInfo();
            info.FileGuid = (Guid)row["BH_FileGuid"];
            info.FileDescription = (string)row["BH_FileDescription"];
            info.FileLocation = (string)row["BH_FileLocation"];
            info.FileName = (string)row["BH_FileName"];
            info.ModifiedDate = (DateTime)row["BH_ModifiedDate"];
            info.TaskGuid = (Guid)row["BH_TaskGuid"];
            info.OwnerGuid = (Guid)row["BH_Owner"];
            info.LocationGuid = (Guid)row["BH_Location"];
            // Parses the stored text or number into the enum, and throws if it matches no member.
            info.Type = (AuxiliaryFileType)Enum.Parse(typeof(AuxiliaryFileType), row["BH_FileType"].ToString());
            
            return info;
        }
    }
    
    /// <summary>
    /// DataContract class that is used for processing external tasks
    /// </summary>
    [DataContract, Serializable]
    public class ExternalTaskData
    {
        /// <summary>
        /// GUID of task.
        /// </summary>
        [DataMember]
        public Guid taskGuid;

        /// <summary>
        /// GUID of file.
        /// </summary>
        [DataMember]
        public Guid fileGuid;

        /// <summary>
        /// Filled with Author name of external task.
        /// For PowerScribe 340 this will read Dept-Profilename
        /// </summary>
        [DataMember]
        public string author;

        /// <summary>
        /// GUID of the author defined in the BH_Users
        /// </summary>
        [DataMember]
        public Guid authorGuid;

        /// <summary>
        /// Workflow on which DSS is run (ie Templates which can be determined)
        /// </summary>
        [DataMember]
        public Guid workflowGuid;

        /// <summary>
        /// Step on which DSS is run. 
        /// If no workflow is specified, this should be an external step to prevent templates & Advanced ASR from running.
        /// </summary>
        [DataMember]
        public Guid stepGuid;

        /// <summary>
        /// The GUID of the voice profile this task was dictated with
        /// </summary>
        [DataMember]
        public Guid? voiceProfileGuid;

        /// <summary>
        /// Source of the external dictation task.
        /// </summary>
        [DataMember]
        public DictationSource source;        

        /// <summary>
        /// Timestamp of task.
        /// </summary>
        [DataMember]
        public DateTime creationDate;

        /// <summary>
        /// The length of task. A valid task length must be supplied if performing Speech Recognition with the Advanced Speech Engine. 
        /// Valid values are between 00:00:10 and 04:00:00
        /// When using other speech engines, this value will not be used
        /// </summary>
        [DataMember]
        public TimeSpan taskLength;
    }

    /// <summary>
    /// DataContract class that is used for processing dictations.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TranscriptionTaskData
    {
        /// <summary>
        /// GUID of transcription task.
        /// </summary>
        [DataMember]
        public Guid taskGuid;

        /// <summary>
        /// GUID of file.
        /// </summary>
        [DataMember]
        public Guid fileGuid;

        /// <summary>
        /// GUID of the author defined in the BH_Users
        /// </summary>
        [DataMember]
        public Guid authorGuid;

        /// <summary>
        /// Filled with Author name of transcription task.
        /// For PowerScribe 340 this will read Dept-Profilename
        /// </summary>
        [DataMember]
        public string author;
        
        /// <summary>
        /// Source of the transcription task (PDA, tapein, etc).
        /// </summary>
        [DataMember]
        public DictationSource source;

        [DataMember]
        public bool isCorrection;

        /// <summary>
        /// The speaker profile whose models are used for this transcription.
        /// </summary>
        [DataMember]
        public SpeakerProfileData speakerProfile;

        [DataMember]
        public TranscriptionSettings settings;
    }

    /// <summary>
    /// User assigned to a profile.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProfileUser
    {
        [DataMember]
        public string name;
        [DataMember]
        public Guid guid;

        /// <summary>
        /// Parameterless constructor used when the object is deserialised.
        /// </summary>
        public ProfileUser() { }

        public ProfileUser(string name, Guid guid)
        {
            this.name = name;
            this.guid = guid;
        }
    }

    /// <summary>
    /// Speaker profile data passed to transcription.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SpeakerProfileData
    {
        [DataMember]
        public Guid ProfileGuid { get; set; }
        [DataMember]
        public string ProfileName { get; set; }
        [DataMember]
        public string ProfileDesc { get; set; }
        [DataMember]
        public string SpeakerModel { get; set; }
        [DataMember]
        public string TopicModel { get; set; }
        [DataMember]
        public List<ProfileUser> Users { get; set; }
        /// <summary>
        /// Optional on the wire, so older senders that omit it still deserialise.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? DepartmentId { get; set; }

        /// <summary>
        /// DataContract deserialisation skips constructors, so Users can still be null after a
        /// message is received.
        /// </summary>
        public SpeakerProfileData()
        {
            Users = new List<ProfileUser>();
        }
    }

    #region MModal Enhanced Integration Objects
    /// <summary>
    /// Basic mapping of a profile.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MModalSpeakerProfile
    {
        [DataMember]
        public Guid ProfileGuid { get; set; }
        [DataMember]
        public string ProfileName { get; set; }
        [DataMember]
        public string ProfileDesc { get; set; }
        [DataMember]
        public MModalCodedValue Language { get; set; }
        [DataMember]
        public MModalCodedValue Specialty { get; set; }
        [DataMember]
        public MModalCodedValue DocumentModel { get; set; }
        [DataMember]
        public List<ProfileUser> Users { get; set; }

        /// <summary>
        /// Defaults prevent nulls for objects built in code. Deserialised instances do not run this
        /// constructor.
        /// </summary>
        public MModalSpeakerProfile()
        {
            Users = new List<ProfileUser>();
            Language = new MModalCodedValue();
            Specialty = new MModalCodedValue();
            DocumentModel = new MModalCodedValue();
        }

        /// <summary>
        /// Optional score members; they default to 0 when the sender omits them.
        /// </summary>
        [DataMember(IsRequired = false)]
        public float QScoreT1 { get; set; }
        [DataMember(IsRequired = false)]
        public float QScoreT2 { get; set; }
    }

    /// <summary>
    /// Basic Coded value mapping
    /// </summary>
    [Serializable]
    [DataContract]
    public class MModalCodedValue
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
    }

    [Serializable]
    [DataContract]
    public class MModalDocumentModelMapping
    {
        [DataMember]
        public Guid DocumentTypeGuid { get; set; }
        [DataMember]
        public string DocumentTypeName { get; set; }
        [DataMember]
        public string ModelCode { get; set; }
        [DataMember]
        public string ModelName { get; set; }
    }
    #endregion
    #region Custom Options Profiles
    /// <summary>
    /// Profile data for the Dict8 solutions.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Dict8ProfileData
    {
        [DataMember]
        public Guid ProfileGuid { get; set; }
        [DataMember]
        public string ProfileName { get; set; }
        [DataMember]
        public string ProfileDesc { get; set; }
        [DataMember]
        public int? ProfileDepartmentId { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public List<ProfileUser> Users;

        /// <summary>
        /// Users is a field, not a property, but it still serialises as a DataMember.
        /// </summary>
        public Dict8ProfileData()
        {
            Users = new List<ProfileUser>();
        }
    }

    /// <summary>
    /// Same shape as Dict8ProfileData, for outsourcing profiles.
    /// </summary>
    [Serializable]
    [DataContract]
    public class OutsourcingProfileData
    {
        [DataMember]
        public Guid ProfileGuid { get; set; }
        [DataMember]
        public string ProfileName { get; set; }
        [DataMember]
        public string ProfileDesc { get; set; }
        [DataMember]
        public int? ProfileDepartmentId { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public List<ProfileUser> Users;

        public OutsourcingProfileData()
        {
            Users = new List<ProfileUser>();
        }
    }
    #endregion

    /// <summary>
    /// DataContract Class containing the Nuance extended EnvironmentWaveFormat
    /// </summary>
    [Serializable]
    [DataContract(Name = "EnvironmentWaveFormat")]
    public class EnvironmentWaveFormat
    {
        /// <summary>
        /// Contract name is fixed so the wire name stays stable if the class is renamed.
        /// </summary>
        [DataMember]
        public int EnvironmentId { get; set; }

        [DataMember]
        public string EnvironmentName { get; set; }

        [DataMember]
        public int WaveFormatId { get; set; }
    }
}
