using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Xml;
using TalraLio.NetCommon;
using TalraLio.Core.Wrappers;

namespace TalraLio.Core
{
    /// <summary>
    /// Collects sender, recipients, subject, bodies and attachments, then builds a new MailMessage
    /// on each SendMail call and hands it to the IEmailWrapper.
    /// </summary>
    public class Emailer : IEmailer
    {
        // Email related.
        private MailAddress _sender;
        private List<MailAddress> _recipientList;
        private string _subject;
        private string _mailBody;
        private string _htmlMailBody;
        private const string _htmlMailBodyHeader =
            "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\"><HTML><HEAD><META " +
            "http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\"/><TITLE></TITLE></HEAD>";
        private const string _htmlMailBodyFooter = "</HTML>";
        private const string _htmlBodyEnd = "</BODY>";

        private List<string> _attachedFilePaths;       

        private SmtpSettings _smtpSettings;
        private IEmailWrapper _emailWrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="Emailer"/> class.
        /// </summary>
        public Emailer()
            : this(new EmailWrapper())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Emailer"/> class for unit testing purpose.
        /// </summary>
        /// <param name="emailWrapper"><see cref="IEmailWrapper"/>email wrapper.</param>
        public Emailer(IEmailWrapper emailWrapper)
        {
            _emailWrapper = emailWrapper;
            _recipientList = new List<MailAddress>();
            _attachedFilePaths = new List<string>();
        }

        //used in the unit test
        // ReSharper disable once UnusedMember.Global
        /// <summary>
        /// Adds the recipient. Use of declarative method with arguments of type string can help eliminate the potential 
        /// to accidentally not send email as the simple string validator-verifying of email address may fail in some occasion. 
        /// </summary>
        /// <param name="recipient">Recipient's email address.</param>
        public void AddRecipient(string recipient)
        {
            // The MailAddress constructor throws on null, empty or malformed addresses, so bad
            // input fails here rather than at send time. Duplicates are skipped using MailAddress
            // equality.
            var newRecipient = new MailAddress(recipient);
            if (!_recipientList.Contains(newRecipient))
            {
                _recipientList.Add(newRecipient);
            }
        }

        //used in the unit test
        /// <summary>
        /// Deletes all recipients. Use of declarative method with arguments of type string can help eliminate the potential 
        /// to accidentally not send email as the simple string validator-verifying of email address may fail in some occasion. 
        /// </summary>
        public void DeleteAllRecipients()
        {
            _recipientList.Clear();
        }

        /// <summary>
        /// Sets the sender. Use of declarative method with arguments of type string can help eliminate the potential 
        /// to accidentally not send email as the simple string validator-verifying of email address may fail in some occasion. 
        /// </summary>
        /// <param name="sender">The sender.</param>
        public void SetSender(string sender)
        {
            _sender = new MailAddress(sender);
        }

        public void SetSmtpSettings(SmtpSettings settings)
        {
            // Stored as given. Null settings are passed on to the wrapper unchanged.
            _smtpSettings = settings;
        }

        //used in the unit test
        /// <summary>
        /// Returns the sender mail address.
        /// </summary>
        /// <returns>Sender mail address.</returns>
        public MailAddress GetSender()
        {
            return _sender;
        }

        public void SetAttachment(Stream stream, string fileName)
        {
            AttachmentFileName = fileName;
            AttachmentStream = stream;
        }

        /// <summary>
        /// Missing or empty paths are dropped silently. Existence is checked only here, so a file
        /// deleted before SendMail makes the Attachment constructor throw at that point.
        /// </summary>
        public virtual void AddAttachedFilePath(string filePath)
        { 
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                _attachedFilePaths.Add(filePath);
            }
         }

        /// <summary>
        /// Composes mail message body again to make sure we are sending the right message body for the situation & send email.
        /// </summary>
        public virtual void SendMail()
        {
            // Disposing the message at the end of this block also disposes its attachments, which
            // closes AttachmentStream. A later SendMail needs a fresh stream.
            using (var email = new MailMessage())
            {
                var recipientCollection = email.To;
                foreach (var recipient in _recipientList)
                {
                    recipientCollection.Add(recipient);
                }

                email.From = _sender;
                email.Subject = _subject;

                // Whether to use HTML to format mail content
                if (ContainsHTML())
                {
                    // In the HTML path email.Body stays unset, so the plain text reaches clients
                    // only through this alternate view.
                    var viewText = AlternateView.CreateAlternateViewFromString(MailBody, null, "text/plain");
                    // Support clients with formatting not allowed.
                    email.AlternateViews.Add(viewText);

                    // The added header ends at </HEAD> and the footer is only </HTML>, so
                    // HTMLMailBody must supply its own BODY element.
                    var viewHTML = AlternateView.CreateAlternateViewFromString(AddHeaderAndFooterToHTML(), null, "text/html");
                    email.AlternateViews.Add(viewHTML);
                }
                else
                {
                    email.Body = _mailBody;
                }

                if (AttachmentStream != null && !String.IsNullOrEmpty(AttachmentFileName))
                {
                    // The attachment content type is text/plain, however we should derive this from the file type when that is supported.
                    email.Attachments.Add(new Attachment(AttachmentStream, AttachmentFileName, "text/plain"));
                }

                // Paths are not deduplicated, so a path added twice is attached twice.
                if (_attachedFilePaths.Count > 0)
                {
                    foreach (string filePath in _attachedFilePaths)
                    {
                        email.Attachments.Add(new Attachment(filePath));                        
                    }
                }

                Send(email);
            }
        }

        protected virtual void Send(MailMessage message)
        {
            _emailWrapper.SendMail(_smtpSettings, message);
        }

        /// <summary>
        /// Decides between the HTML and plain-text forms. Returns false for an empty HTML body and
        /// for text that is not well-formed XML with a single root, such as "Hello
        /// &lt;b&gt;x&lt;/b&gt;"; SendMail then sends only MailBody. The parse error is logged as a
        /// warning, not thrown.
        /// </summary>
        private bool ContainsHTML()
        {
            if (String.IsNullOrEmpty(HTMLMailBody))
                return false;

            // Check HTML format is correct.
            var xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.LoadXml(HTMLMailBody);
            }
            catch (Exception ex)
            {
                CalriNor.Warning(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds header and footer to HTML body
        /// </summary>
        /// <returns>HTML body with header and footer</returns>
        public string AddHeaderAndFooterToHTML()
        {
            // Example: an HTMLMailBody of "<BODY>Hi</BODY>" becomes the header, then
            // "<BODY>Hi</BODY>", then "</HTML>".
            return _htmlMailBodyHeader + HTMLMailBody + _htmlMailBodyFooter;
        }

        /// <summary>
        /// Gets the recipient list.
        /// </summary>
        /// <value>The recipient list.</value>
        public List<MailAddress> RecipientList
        {
            get
            {
                return _recipientList;
            }
        }

        /// <summary>
        /// Gets or sets the mail body.
        /// </summary>
        /// <value>The mail body.</value>
        public string MailBody
        {
            get
            {
                return _mailBody;
            }
            set
            {
                _mailBody = value;
            }
        }

        /// <summary>
        /// Gets or sets the HTML mail body.
        /// </summary>
        /// <value>The mail body.</value>
        public string HTMLMailBody
        {
            get
            {
                return _htmlMailBody;
            }
            set
            {
                _htmlMailBody = value;
            }
        }

        // Property used in the unit test
        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
            }
        }

        public Stream AttachmentStream { get; set; }

        public string AttachmentFileName { get; set; }

        /// <summary>
        /// Validate the email address
        /// </summary>
        /// <param name="emailAddress">Email address</param>
        /// <returns>Whether it is a valid email address or not</returns>
        public static bool ValidateEmailAddress(string emailAddress)
        {
            // IgnorePatternWhitespace makes the regex skip the literal line breaks between the
            // fragments, so they act as one pattern. The domain part must be either a bracketed
            // dotted quad with one to three digits per part, or dot-separated labels ending in at
            // least two letters.
            string pattern =
                    "^(([^<>()[\\]\\\\.,;:\\s@\\\"]+\r\n" +
                    "(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))@\r\n" +
                    "((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\r\n" +
                    "\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+\r\n" +
                    "[a-zA-Z]{2,}))$";
            // Throws ArgumentNullException for a null address.
            return Regex.IsMatch(emailAddress, pattern, RegexOptions.IgnorePatternWhitespace);
        }
    }
}
