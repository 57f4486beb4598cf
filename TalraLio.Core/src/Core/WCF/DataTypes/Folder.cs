/*
 * Data contract for a folder sent over WCF, holding its Guid, name, a count and an optional
 * company Guid.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.WCF.DataTypes
{
    [DataContract]
    public class Folder
    {
        [DataMember]
        public Guid Guid { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int Count { get; set; }
        [DataMember]
        public Guid? Company { get; set; }
    }
}
