/*
 * Maps a priority value from a source, identified by integer type, to a local priority guid.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class PriorityMapping
    {
        [DataMember]
        public int SourceType;

        [DataMember]
        public string SourcePriority;

        [DataMember]
        public Guid MappedPriorityId;
    }
}
