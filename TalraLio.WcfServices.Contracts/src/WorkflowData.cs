/*
 * Describes a workflow: display data such as caption, sort order and icon, the groups linked to
 * it, escalation settings, and its ordered list of WorkflowStep entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class WorkflowData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;

        [DataMember]
        public string description;

        [DataMember]
        public string caption;

        [DataMember]
        public int sortorder;

        [DataMember]
        public string iconGuid;

        [DataMember]
        public List<GroupData> groups;

        [DataMember]
        public bool escalates;

        /// <summary>
        /// Unlike PriorityData, which gives the escalation target by both name and guid string,
        /// this gives it as a Guid only, and Guid.Empty when unset.
        /// </summary>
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
}
