/*
 * Read-only task record identified by ObjectGuid, giving its title, priority, workflow step, lock,
 * author, owner, dates, length, source and company.
 */
using TalraLio.NetCommon;
using System;

namespace TalraLio.Core.Data
{
    public interface ITask : IDataObject
    {
        string Title { get; }

        string Priority { get; }

        Guid PriorityGuid { get; }

        string Action { get; }

        string Author { get; }

        Guid WorkflowGuid { get; }

        string Workflow { get; }

        Guid WorkflowStepGuid { get; }
        
        Guid? WorkflowStepStatusIcon { get; }

        bool IsConfidentialSend { get; }

        bool IsLocked { get; }

        Guid? LockedBy { get; }

        string LockedByName { get; }

        Guid State { get; }

        bool IsPasswordProtected { get; }

        bool HasAttachments { get; }

        Guid AuthorGuid { get; }

        Guid? CustomDestinationOwner { get; }

        /// <summary>
        /// CreationDate is a plain DateTime, so this interface does not fix whether it is local or
        /// UTC; SourceTimezone is a separate int.
        /// </summary>
        DateTime CreationDate { get; }

        DateTime? RequiredBy { get; }

        int Length { get; }

        int DictationSource { get; }

        int SourceTimezone { get; }

        DateTime? CompletionDate { get; }

        Guid? Company { get; }
    }
}
