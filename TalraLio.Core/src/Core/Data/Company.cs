/*
 * Describes a company for data-contract serialization, including its locale and its counts of
 * licenses and grace licenses; OrderId is nullable, so a company may have no order.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.Data
{
    [DataContract]
    public class Company
    {
        [DataMember]
        public System.Guid Guid { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public Guid? OrderId { get; set; }
        [DataMember]
        public string Locale { get; set; }
        [DataMember]
        public int Licenses { get; set; }
        [DataMember]
        public int GraceLicenses { get; set; }
    }
}
