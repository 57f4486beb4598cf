namespace TalraLio.Client.Common.Infrastructure.Helpers.Email
{
    /// <summary>
    /// Opens a new e-mail for the user to finish and send; a module (such as Outlook's) registers
    /// the implementation.
    /// </summary>
    public interface IEmailService
    {
        /// <summary>
        /// The body is HTML.
        /// </summary>
        void CreateEmail(string subject, string body);
    }
}
