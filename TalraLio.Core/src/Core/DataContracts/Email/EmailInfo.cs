/*
 * A serializable record of one email message: recipient address, content, send status and retry
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TalraLio.NetCommon;

namespace TalraLio.Core.DataContracts.Email
{
    [DataContract]
    public class EmailInfo
    {
        [DataMember]
        public Guid EmailGuid { get; set; }

        [DataMember]
        public string Body { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public EmailStatus Status { get; set; }

        [DataMember]
        public bool IsHtml { get; set; }

        /// <summary>
        /// Attempts and MaxRetryAttempts are only carried here; nothing in this class compares
        /// them.
        /// </summary>
        [DataMember]
        public int Attempts { get; set; }

        [DataMember]
        public int MaxRetryAttempts { get; set; }

        /// <summary>
        /// No constructor creates this list, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public List<EmailAttachmentInfo> Attachments { get; set; }
    }
}
