/*
 * Describes a template with its type, content string, a flag for whether it has users, and a list
 * of groups.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class TemplateData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;

        [DataMember]
        public string description;

        [DataMember]
        public int type;

        [DataMember]
        public bool hasUsers;

        [DataMember]
        public string content;

        /// <summary>
        /// The entries are GroupData, not UserData, despite the field's name.
        /// </summary>
        [DataMember]
        public List<GroupData> userList;
    }
}
