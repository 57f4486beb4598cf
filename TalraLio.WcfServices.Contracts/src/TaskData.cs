/*
 * Summarises a task for listing: state, title, lock holder, priority with colour, length as text,
 * key dates, and optional author, workflow, location and flag details.
 */
using System;
using System.Runtime.Serialization;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class TaskData
    {
        [DataMember]
        public string taskGuid;

        [DataMember]
        public string state;

        [DataMember]
        public string stateGuid;

        [DataMember]
        public string title;

        [DataMember]
        public string lockedBy;

        [DataMember]
        public string priority;

        [DataMember]
        public int priorityColour;

        /// <summary>
        /// Length is sent as a preformatted string rather than a number.
        /// </summary>
        [DataMember]
        public string length;

        [DataMember]
        public DateTime requiredBy;

        [DataMember]
        public DateTime sentDate;

        [DataMember]
        public DateTime completedDate;

        /// <summary>
        /// IsRequired = false is also the attribute's default, so these members behave like the
        /// ones above, and an absent element leaves the default: Guid.Empty, false, null, or the
        /// enum's zero value.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DictationSource source;

        [DataMember(IsRequired = false)]
        public Guid authorGuid;

        [DataMember(IsRequired = false)]
        public String authorName;

        [DataMember(IsRequired = false)]
        public Guid workflowGuid;

        [DataMember(IsRequired = false)]
        public Guid workflowStepGuid;

        [DataMember(IsRequired = false)]
        public bool confidentialSend;

        [DataMember(IsRequired = false)]
        public string workType;

        [DataMember(IsRequired = false)]
        public Guid location;

        [DataMember(IsRequired = false)]
        public bool useForCorrections;
    }
}
