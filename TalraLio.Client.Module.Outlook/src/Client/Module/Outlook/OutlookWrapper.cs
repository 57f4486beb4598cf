using System.Diagnostics.CodeAnalysis;
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

namespace TalraLio.Client.Module.Outlook
{
    /// <summary>
    /// Each call starts or attaches to Outlook through COM and opens one draft without sending it.
    /// </summary>
    public class OutlookWrapper : IOutlookWrapper
    {
        [ExcludeFromCodeCoverage]
        public void CreateOutlookEmail(string subject, string body)
        {
            // Using a post-bind as the compile time references which supports late-binding (reflection) do not come
            // with the office installation.
            var ol = (Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
            MailItem m = (MailItem)ol.CreateItem(OlItemType.olMailItem);

            m.Subject = subject;
            // The body is set as HTML below, so the format must be HTML before anything is written
            // to it.
            m.BodyFormat = OlBodyFormat.olFormatHTML;
            m.Importance = OlImportance.olImportanceNormal;
            m.Display(false);
            // Displaying first lets Outlook put the default signature into HTMLBody, and
            // prepending keeps the signature below the new text.
            m.HTMLBody = body + m.HTMLBody;
        }
    }
}
