/*
 * Describes one department for WCF transfer: its identity, its level, and string lists for
 * sub-departments, groups, users and views.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class DepartmentData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;

        [DataMember]
        public string description;

        /// <summary>
        /// Nothing here initialises these lists, so a receiver must allow for null when the sender
        /// leaves any of them unset.
        /// </summary>
        [DataMember]
        public List<string> SubDepartments;

        [DataMember]
        public List<string> groups;

        [DataMember]
        public List<string> users;

        [DataMember]
        public List<string> views;

        [DataMember]
        public long level;
    }
}
