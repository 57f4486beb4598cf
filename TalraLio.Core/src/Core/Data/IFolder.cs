/*
 * Folder data object with a folder type, an optional parent GUID, a name and its tasks.
 */
using TalraLio.NetCommon;
using System;
using System.Collections.Generic;

namespace TalraLio.Core.Data
{
    public interface IFolder : IDataObject
    {
        TalraLioFolderType GetFolderType();
        IEnumerable<ITask> GetTasks();
        Guid? ParentGuid { get; }
        string FolderName { get; }
    }
}
