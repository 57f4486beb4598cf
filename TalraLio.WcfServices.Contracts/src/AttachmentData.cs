/*
 * Pairs an attachment's guid with its last-modified timestamp for transfer over WCF.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class AttachmentData
    {
        [DataMember]
        public DateTime ModifiedDate;

        [DataMember]
        public Guid Guid;
    }
}
