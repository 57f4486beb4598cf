/*
 * Declares an email being built up: recipients, sender, SMTP settings, subject, plain and HTML
 * bodies, and attachments, then sent with SendMail.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using TalraLio.Core.Wrappers;

namespace TalraLio.Core
{
    public interface IEmailer
    {
        void AddRecipient(string recipient);
        void DeleteAllRecipients();
        void SetSender(string sender);
        void SetSmtpSettings(SmtpSettings settings);
        MailAddress GetSender();
        /// <summary>
        /// Sets an attachment from a stream and name, which the AttachmentStream and
        /// AttachmentFileName properties also expose; AddAttachedFilePath attaches from disk
        /// instead.
        /// </summary>
        void SetAttachment(Stream stream, string fileName);
        void AddAttachedFilePath(string filePath);
        void SendMail();
        string AddHeaderAndFooterToHTML();
        List<MailAddress> RecipientList { get; }
        string MailBody { get; set; }
        string HTMLMailBody { get; set; }
        string Subject { get; set; }
        Stream AttachmentStream { get; set; }
        string AttachmentFileName { get; set; }
    }
}
