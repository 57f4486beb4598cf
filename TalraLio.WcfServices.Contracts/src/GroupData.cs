/*
 * Describes a group with its type, department, the folders it can see, its rights, and the groups
 * above and below it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class GroupData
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
        public string departmentName;

        [DataMember]
        public List<FolderData> foldersCanSee;

        /// <summary>
        /// Both lists nest GroupData inside GroupData, and with the data contract serializer's
        /// default settings a cycle, such as a child whose parentGroups holds its own parent,
        /// cannot be serialized.
        /// </summary>
        [DataMember]
        public List<GroupData> childGroups;

        [DataMember]
        public List<GroupData> parentGroups;

        [DataMember]
        public List<RightData> rights;

    }
}
