/*
 * Serializable metadata of author, priority, workflow and encryption; as a struct, it is copied on
 * assignment.
 */
using System.Runtime.Serialization;

namespace TalraLio.Core
{
    [DataContract]
    public struct DSSMetadata
    {
        [DataMember]
        public string Author;
        [DataMember]
        public string Priority;
        [DataMember]
        public string Workflow;
        [DataMember]
        public bool IsEncrypted;
    }
}
