/*
 * Creates task comparers for a field and sort direction, with an overload that takes a flag for
 * comparing GUIDs when values are equal.
 */
using System.Collections.Generic;
using TalraLio.Core.Comparers.TaskComparers;
using TalraLio.Core.Data;

namespace TalraLio.Core.Comparers
{
    public interface ITaskComparerFactory
    {
        IComparer<Task> Create(TaskField field, SortDirection sortDirection);
        IComparer<Task> Create(TaskField field, SortDirection sortDirection, bool compareGuidsIfEqual);
    }
}
