/*
 * Holds one task's record for data-contract serialization. Most members are pairs of an identifier
 * and a display name (author, workflow, priority, lock holder), alongside lock, password,
 * confidentiality and attachment flags, dates and custom attributes. Nullable members such as
 * RequiredBy, CompletionDate, LockedBy and Company may be absent. Implementing
 * IExtensibleDataObject lets the object keep data it does not declare through a read-and-write
 * round trip.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TalraLio.Core.Data
{
    [DataContract]
    public class Task : ITask, IDataObject, IExtensibleDataObject
    {
        [DataMember]
        public Guid ObjectGuid { get; set; }

        [DataMember]
        public String Title { get; set; }

        [DataMember]
        public Guid AuthorGuid { get; set; }

        [DataMember]
        public String Author { get; set; }

        [DataMember]
        public Guid State { get; set; }

        [DataMember]
        public Guid WorkflowGuid { get; set; }

        [DataMember]
        public String Workflow { get; set; }

        [DataMember]
        public Guid WorkflowStepGuid { get; set; }

        [DataMember]
        public String Action { get; set; }

        [DataMember]
        public Guid? WorkflowStepStatusIcon { get; set; }

        [DataMember]
        public Guid PriorityGuid { get; set; }

        [DataMember]
        public String Priority { get; set; }

        /// <summary>
        /// IsLocked, LockedBy and LockedByName are independent members, and nothing here keeps them
        /// consistent, so each must be set on its own.
        /// </summary>
        [DataMember]
        public bool IsLocked { get; set; }

        [DataMember]
        public Guid? LockedBy { get; set; }

        [DataMember]
        public string LockedByName { get; set; }

        [DataMember]
        public bool IsPasswordProtected { get; set; }

        [DataMember]
        public bool IsConfidentialSend { get; set; }

        [DataMember]
        public Guid? CustomDestinationOwner { get; set; }

        [DataMember]
        public bool HasAttachments { get; set; }

        [DataMember]
        public DateTime CreationDate { get; set; }

        [DataMember]
        public DateTime? RequiredBy { get; set; }

        [DataMember]
        public DateTime? CompletionDate { get; set; }

        [DataMember]
        public int Length { get; set; }

        [DataMember]
        public int DictationSource { get; set; }

        [DataMember]
        public int SourceTimezone { get; set; }

        /// <summary>
        /// No initializer is given, so this stays null unless it is set or received.
        /// </summary>
        [DataMember]
        public IDictionary<string, string> CustomAttributes { get; set; }

        [DataMember]
        public Guid? Company { get; set; }

        [DataMember]
        public string WorkType { get; set; }

        [DataMember]
        public Guid Location { get; set; }
        /// <summary>
        /// Holds members that were present in received data but not declared here, so that
        /// serializing the object again writes them back out.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
}
