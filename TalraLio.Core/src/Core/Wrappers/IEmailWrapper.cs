/*
 * Sends mail through an SMTP server or settings and creates alternate message views from text.
 */
using System.Net.Mail;
using System.Text;

namespace TalraLio.Core.Wrappers
{
    public interface IEmailWrapper
    {
        void SendMail(string smtpServer, MailMessage message);

        void SendMail(SmtpSettings smtpSettings, MailMessage message);

        AlternateView CreateAlternateViewFromString(string content, Encoding contentEncoding, string mediaType);
    }
}
