/*
 * Carries the metadata for a submitted dictation, mostly as guid strings plus timing, length and
 * source codes. It travels as the header of SubmitDictationMessage.
 */
using System;
using System.Runtime.Serialization;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Marked both as a data contract and as Serializable, so the same type works with the WCF data
    /// contract serializer and with binary or other Serializable-based formatters.
    /// </summary>
    [DataContract, Serializable()]
    public class DictationDetails
    {
        [DataMember]
        public string _taskGuid;

        [DataMember]
        public string _fileName;

        [DataMember]
        public string _bhfFileName;

        [DataMember]
        public string _title;

        [DataMember]
        public string _priorityGuid;

        [DataMember]
        public DateTime _priorityEscalate;

        [DataMember]
        public string _destinationGuid;

        [DataMember]
        public string _userGuid;

        [DataMember]
        public string _stateGuid;

        [DataMember]
        public int _sourceTimezone;

        [DataMember]
        public int _dictationLength;

        [DataMember]
        public int _source;

        /// <summary>
        /// Nullable, so a sender can leave the creation date unset instead of sending
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? _creationDate;

        [DataMember]
        public string _sessionId;

        [DataMember]
        public string _itemId;

        [DataMember]
        public string _workType;
    }
}
