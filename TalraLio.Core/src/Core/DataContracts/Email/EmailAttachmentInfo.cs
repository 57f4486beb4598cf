/*
 * Describes one email attachment for data-contract serialization: its own id, the owning email's
 * id, and its file name and MIME type.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.DataContracts.Email
{
    [DataContract]
    public class EmailAttachmentInfo
    {
        [DataMember]
        public Guid AttachmentGuid { get; set; }
        [DataMember]
        public Guid EmailGuid { get; set; }
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public string MimeType { get; set; }
    }
}
