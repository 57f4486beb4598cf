/*
 * A serializable notification record built from public fields rather than properties, each marked
 * DataMember.
 */
using System;
using System.Runtime.Serialization;
using TalraLio.NetCommon;

namespace TalraLio.Core.DataContracts.Email
{
    [DataContract]
    public class EmailNotificationData
    {
        [DataMember] public Guid notificationGuid;

        [DataMember] public Guid taskGuid;

        [DataMember] public Guid authorGuid;

        [DataMember] public string authorName;

        /// <summary>
        /// stateGuid, oldStateGuid, stepGuid, oldStepGuid and oldWorkflowGuid are nullable and can
        /// be absent. The other Guid fields default to Guid.Empty when unset.
        /// </summary>
        [DataMember] public Guid? stateGuid;

        [DataMember] public Guid? oldStateGuid;

        [DataMember] public Guid? stepGuid;

        [DataMember] public Guid? oldStepGuid;

        [DataMember] public DateTime dateChanged;

        [DataMember] public string taskTitle;

        [DataMember] public string taskPriority;

        [DataMember] public int taskLength;

        [DataMember] public Guid workflowGuid;

        [DataMember] public Guid? oldWorkflowGuid;

        [DataMember] public string stepName;

        [DataMember] public Guid stepDestination;
    }
}
