/*
 * Describes a job with status, date and the list of its ActionData entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class JobData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;

        [DataMember]
        public string description;

        [DataMember]
        public int status;

        [DataMember]
        public DateTime date;

        [DataMember]
        public List<ActionData> actions;

        /// <summary>
        /// The data contract serializer does not run constructors, so this list is non-null only
        /// for objects built with new; a deserialized JobData whose message has no actions element
        /// keeps actions as null.
        /// </summary>
        public JobData()
        {
            actions = new List<ActionData>();
        }
    }
}
