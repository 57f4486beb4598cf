/*
 * Carries one attachment's metadata for data-contract serialization; FilePath has no DataMember
 * attribute, so it is left out of the serialized form and exists only locally.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.Data
{
    [DataContract]
    public class Attachment : IAttachment
    {
        [DataMember]
        public Guid Guid { get; set; }
        [DataMember]
        public Guid TaskGuid { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int Type { get; set; }
        [DataMember]
        public DateTime Modified { get; set; }

        public string FilePath { get; set; }
    }
}
