/*
 * Data for one quick launch shortcut: a display name, a file path, a template number and a
 * personal flag. When no id is given, the entry gets a new Guid string as its Id.
 */
using System;

namespace TalraLio.Produce.Create.API.QuickLaunch
{
    // An entry for a specific Quick Launch shortcut.
    public class QuickLaunchEntry : IQuickLaunchEntry
    {
        /// <summary>
        /// Empty name and file and template 0, but still a fresh Guid id; IsPersonal stays false.
        /// </summary>
        public QuickLaunchEntry()
            : this(string.Empty, string.Empty, 0)
        {
        }

        public QuickLaunchEntry(string displayName, string iceFile, int templateId)
            : this(Guid.NewGuid().ToString(), displayName, iceFile, templateId)
        {
        }

        /// <summary>
        /// The id is kept exactly as given; the repository uses it as the dictionary key, so a
        /// reused id replaces an earlier entry.
        /// </summary>
        public QuickLaunchEntry(string id, string displayName, string iceFile, int templateId)
        {
            Id = id;
            DisplayName = displayName;
            IceFile = iceFile;
            TemplateId = templateId;
        }

        #region Implementation of IQuickLaunchEntry

        public string DisplayName { get; set; }

        public string IceFile { get; set; }

        /// <summary>
        /// Id cannot be changed after construction, so an entry's key stays the same.
        /// </summary>
        public string Id { get; private set; }

        public bool IsPersonal { get; set; }

        public int TemplateId { get; set; }
        #endregion
    }
}
