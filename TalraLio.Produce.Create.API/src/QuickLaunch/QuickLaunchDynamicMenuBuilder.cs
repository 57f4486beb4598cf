/*
 * Builds the XML for an Office ribbon dynamic menu from the quick launch entries. A Global section
 * comes first and a Personal section second. Each section has a separator only when it has
 * entries, and each entry becomes a button. Every button calls the same onAction callback, so the
 * handler must tell entries apart by button id, which is the entry's Id.
 */
using System.Linq;
using System.Security;
using System.Text;

namespace TalraLio.Produce.Create.API.QuickLaunch
{
    public class QuickLaunchDynamicMenuBuilder: IQuickLaunchDynamicMenuBuilder
    {
        private IQuickLaunchClient _quickLaunchClient;

        #region IQuickLaunchDynamicMenuBuilder

        public string GetMenuXml()
        {
            return BuildDynamicMenu();
        }
        #endregion

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="quickLaunchClient">For working with a quick launch Xml file.</param>
        public QuickLaunchDynamicMenuBuilder(IQuickLaunchClient quickLaunchClient)
        {
            _quickLaunchClient = quickLaunchClient;
        }

        #region Private Methods

        /// <summary>
        /// Build the complete xml string from existing entries.
        /// </summary>
        /// <returns>The xml string.</returns>
        private string BuildDynamicMenu()
        {
            
            // The customui namespace marks this as Office ribbon XML; with no entries the result
            // is an empty menu element.
            var stringBuilder = new StringBuilder(@"<menu xmlns=""http://schemas.microsoft.com/office/2006/01/customui"" >");

            // Global Section
            if (_quickLaunchClient.GetGlobalEntries().Any())
            {
                stringBuilder.Append(@"<menuSeparator id=""menusep1"" title=""Global"" />");
                var tempStrBuilder = new StringBuilder();
                // GetGlobalEntries is called a second time here, so the list is enumerated again
                // after the Any check.
                foreach (var globalEntry in _quickLaunchClient.GetGlobalEntries())
                {
                    var displayName = globalEntry.DisplayName;
                    var entryId = globalEntry.Id; 
                    tempStrBuilder.Append(@"<button id=""");
                    // SecurityElement.Escape turns XML special characters into entities, so an Id
                    // or label such as "R&D" becomes "R&amp;D" and cannot break the attribute.
                    tempStrBuilder.Append(SecurityElement.Escape(entryId));
                    tempStrBuilder.Append(@""" label=""");
                    tempStrBuilder.Append(SecurityElement.Escape(displayName));
                    tempStrBuilder.Append(@""" onAction= ""OnShorcutButtonPressed"" />");
                }
                stringBuilder.Append(tempStrBuilder);
            }
            
            // Personal Section
            if (_quickLaunchClient.GetPersonalEntries().Any())
            {
                // The separator id differs from the Global one because element ids within one menu
                // must not repeat.
                stringBuilder.Append(@"<menuSeparator id=""menusep2"" title=""Personal"" />");
                var tempStrBuilder = new StringBuilder();
                foreach (var personalEntry in _quickLaunchClient.GetPersonalEntries())
                {
                    var displayName = personalEntry.DisplayName;
                    var entryId = personalEntry.Id;
                    tempStrBuilder.Append(@"<button id=""");
                    tempStrBuilder.Append(SecurityElement.Escape(entryId));
                    tempStrBuilder.Append(@""" label=""");
                    tempStrBuilder.Append(SecurityElement.Escape(displayName));
                    tempStrBuilder.Append(@""" onAction= ""OnShorcutButtonPressed"" />");
                }
                stringBuilder.Append(tempStrBuilder);
            }
            stringBuilder.Append("</menu>");
            return stringBuilder.ToString();
        }
        #endregion

    }
}
