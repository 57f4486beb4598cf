namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// The SMTP server that mail is sent through and the account used to sign in to it.
    /// </summary>
    public class SmtpSettings
    {
        public string Server { get; set; }

        public int Port { get; set; } = 25;

        public bool EnableSsl { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
