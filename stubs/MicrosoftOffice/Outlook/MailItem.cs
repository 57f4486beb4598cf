// Stand-in for Microsoft.Office.Interop.Outlook.MailItem of the Outlook interop assembly: only the
// members TalraLio.Client.Module.Outlook calls. The real object is a draft inside Outlook.
namespace Microsoft.Office.Interop.Outlook
{
    public interface MailItem
    {
        string Subject { get; set; }

        OlBodyFormat BodyFormat { get; set; }

        OlImportance Importance { get; set; }

        /// <summary>
        /// The body as HTML; once the draft is displayed it holds the user's default signature.
        /// </summary>
        string HTMLBody { get; set; }

        /// <summary>
        /// Opens the draft in its own window; Modal says whether the call waits for it to close.
        /// </summary>
        void Display(object Modal);
    }
}
