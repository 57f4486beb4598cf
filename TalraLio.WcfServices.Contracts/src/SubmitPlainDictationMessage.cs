/*
 * Defines a dictation submission in which metadata is given mostly by readable names rather than
 * guids. The message carries PlainDictationDetails as a header and the file bytes as the body.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [MessageContract]
    public class SubmitPlainDictationMessage
    {
        [MessageHeader]
        public PlainDictationDetails _plainDetails;

        [MessageBodyMember]
        public Byte[] _fileData;

    }

    /// <summary>
    /// Parallels DictationDetails but names priority, destination, author and state in text and
    /// adds a locale.
    /// </summary>
    [DataContract, Serializable()]
    public class PlainDictationDetails
    {
        [DataMember]
        public string Source;

        [DataMember]
        public string TaskGuid;

        [DataMember]
        public string FileName;

        [DataMember]
        public string Title;
        
        [DataMember]
        public string PriorityName;

        /// <summary>
        /// Nullable, so the priority can be given by guid, by PriorityName, or by both.
        /// </summary>
        [DataMember]
        public Guid? PriorityGuid;

        [DataMember]
        public DateTime PriorityEscalate;

        [DataMember]
        public string DestinationName;

        [DataMember]
        public string Author;

        [DataMember]
        public string StateName;

        [DataMember]
        public int SourceTimezone;

        [DataMember]
        public int DictationLength;

        [DataMember]
        public int Locale;

        [DataMember]
        public string SessionId;

        [DataMember]
        public string ItemId;

        [DataMember]
        public string WorkType;
    }
}
