/*
 * Describes a folder by guid, name and description, with a flag marking folders that stand for
 * users.
 */
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class FolderData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;

        [DataMember]
        public string description;

        [DataMember]
        public bool folderIsUser;
    }
}
