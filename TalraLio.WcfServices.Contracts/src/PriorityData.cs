/*
 * Describes one priority level: display settings such as text colour, icon and sort order, default
 * flags, and escalation rules giving the target by name and guid, a time or day count, a type
 * code, a non-working-day flag and alert and notification settings.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class PriorityData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;

        [DataMember]
        public string description;

        [DataMember]
        public int textColour;

        [DataMember]
        public string iconGuid;

        [DataMember]
        public bool setAsDefault;

        [DataMember]
        public string escalateToName;

        [DataMember]
        public string escalateToGuid;

        [DataMember]
        public DateTime escalateTime;

        [DataMember]
        public int escalateDays;

        [DataMember]
        public int escalateType;

        [DataMember]
        public bool escalateNonWorkingDays;

        [DataMember]
        public int order;

        [DataMember]
        public int escalateAlertPeriodMinutes;

        [DataMember]
        public bool notifyEscalateOccurred;

        /// <summary>
        /// The initializer sets false, the same as the field's default, and field initializers are
        /// also skipped on deserialization, so an absent member still reads false.
        /// </summary>
        [DataMember]
        public bool setAsDefaultDueBy = false;
    }
}
