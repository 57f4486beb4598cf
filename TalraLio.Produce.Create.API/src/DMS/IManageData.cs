/*
 * Defines the profile carried as a request's DMS data. It covers client, matter, workspace and
 * folder selection, a document title with its format, profiling and subclass flags, author
 * details, and an untyped custom property table.
 */
using System.Collections;

namespace TalraLio.Produce.Create.API.DMS
{
    public interface IManageData : IDMSData
    {
        string ClassAlias { get; set; }
        string Client { get; set; }
        string Matter { get; set; }
        string Workspace { get; set; }
        string Folder { get; set; }
        bool MultipleWorkspaces { get; set; }
        bool MultipleFolders { get; set; }
        string FirstFolderMatchingClassAlias { get; set; }
        int WorkspaceID { get; set; }
        string SelectedFolderClassAlias { get; set; }
        int FolderID { get; set; }
        string DocumentTitle { get; set; }
        string DocumentTitleFormat { get; set; }
        /// <summary>
        /// Untyped Hashtable; DefaultIManageData starts it empty rather than null.
        /// </summary>
        Hashtable iManageCustomProperties { get; set; }
        bool IsProfilingMandatory { get; set; }
        bool IsProfilingEnabled { get; set; }
        bool HasSubClass { get; set; }
        string ObjectID { get; set; }
        string SubClass { get; set; }
        string AuthorName { get; set; }
        string AuthorEmail { get; set; }
        bool iManageOnline { get; set; }
    }
}
