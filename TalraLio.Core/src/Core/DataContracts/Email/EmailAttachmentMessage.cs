/*
 * Sends one email attachment as a WCF message, with the email id, file name and MIME type as
 * headers and the raw bytes as the only body member; the email id is MustUnderstand.
 */
using System;
using System.ServiceModel;

namespace TalraLio.Core.DataContracts.Email
{
    [MessageContract]
    public class EmailAttachmentMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public Guid EmailGuid { get; set; }

        [MessageHeader]
        public string FileName { get; set; }

        [MessageHeader]
        public string MimeType { get; set; }

        [MessageBodyMember(Order = 1)]
        public byte[] AttachmentData { get; set; }
    }
}
