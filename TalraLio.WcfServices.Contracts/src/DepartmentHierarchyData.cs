/*
 * Describes one folder within a department hierarchy by name and guid, with its parent's name and
 * a flag marking company folders.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class DepartmentHierarchyData
    {
        [DataMember]
        public string Folder;

        [DataMember]
        public Guid FolderGuid;

        [DataMember]
        public string Parent;

        [DataMember]
        public bool IsCompanyFolder;

    }
}
