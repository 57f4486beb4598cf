/*
 * Sends MailMessage objects over SMTP. The server-only overload wraps the name in SmtpSettings
 * (port 25, no SSL, no login) and delegates; each send uses a new SmtpClient that is disposed
 * afterwards.
 */
using System.Net;
using System.Net.Mail;
using System.Text;

namespace TalraLio.Core.Wrappers
{
    public class EmailWrapper : IEmailWrapper
    {
        public void SendMail(string smtpServer, MailMessage message)
        {
            SendMail(new SmtpSettings { Server = smtpServer }, message);
        }

        public void SendMail(SmtpSettings smtpSettings, MailMessage message)
        {
            using (var client = new SmtpClient(smtpSettings.Server, smtpSettings.Port))
            {
                client.EnableSsl = smtpSettings.EnableSsl;
                // Credentials are set only when a user name is present; with a null or empty
                // UserName the client sends without authentication and Password is ignored.
                if (!string.IsNullOrEmpty(smtpSettings.UserName))
                {
                    client.Credentials = new NetworkCredential(smtpSettings.UserName, smtpSettings.Password);
                }
                client.Send(message);
            }
        }

        public AlternateView CreateAlternateViewFromString(string content, Encoding contentEncoding, string mediaType)
        {
            return AlternateView.CreateAlternateViewFromString(content, contentEncoding, mediaType);
        }
    }
}
