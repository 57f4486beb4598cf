// Stand-in for Microsoft.Office.Interop.Outlook.Application of the Outlook interop assembly: only the
// member TalraLio.Client.Module.Outlook calls. The real object is Outlook itself, started or attached
// to through COM on Windows.
namespace Microsoft.Office.Interop.Outlook
{
    public interface Application
    {
        /// <summary>
        /// Creates a new, unsaved item of the given kind (a MailItem for olMailItem).
        /// </summary>
        object CreateItem(OlItemType ItemType);
    }
}
