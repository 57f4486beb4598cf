/*
 * Declares the single operation for opening a new email with subject and body.
 */
namespace TalraLio.Client.Module.Outlook
{
    public interface IOutlookWrapper
    {
        void CreateOutlookEmail(string subject, string body);
    }
}
