/*
 * Holds the values that IManageData describes. Every string starts empty and the custom property
 * table starts as an empty Hashtable, so a fresh instance has no null members until a caller
 * assigns one. WorkspaceID and FolderID start at zero and every flag starts false.
 */
using System.Collections;

namespace TalraLio.Produce.Create.API.DMS
{
    public class DefaultIManageData : IManageData, IDMSData
    {
        public string ClassAlias { get; set; } = string.Empty;
        public string Client { get; set; } = string.Empty;
        public string Matter { get; set; } = string.Empty;
        public string Workspace { get; set; } = string.Empty;
        public string Folder { get; set; } = string.Empty;
        public bool MultipleWorkspaces { get; set; }
        public bool MultipleFolders { get; set; }
        public string FirstFolderMatchingClassAlias { get; set; } = string.Empty;
        public int WorkspaceID { get; set; }
        public string SelectedFolderClassAlias { get; set; } = string.Empty;
        public int FolderID { get; set; }
        public string DocumentTitle { get; set; } = string.Empty;
        public string DocumentTitleFormat { get; set; } = string.Empty;
        /// <summary>
        /// Non-generic Hashtable: keys and values are untyped objects, so code reading it must cast
        /// what it takes out.
        /// </summary>
        public Hashtable iManageCustomProperties { get; set; } = new Hashtable();
        public bool IsProfilingMandatory { get; set; }
        public bool IsProfilingEnabled { get; set; }
        public bool HasSubClass { get; set; }
        public string ObjectID { get; set; } = string.Empty;
        public string SubClass { get; set; } = string.Empty;
        public string AuthorName { get; set; } = string.Empty;
        public string AuthorEmail { get; set; } = string.Empty;
        public bool iManageOnline { get; set; }
    }
}
