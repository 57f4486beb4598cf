/*
 * Builds task comparers for a sort field and direction. Only CreationDateUtc is handled; any other
 * field yields null, so callers must check the result before sorting.
 */
using System.Collections.Generic;
using TalraLio.Core.Comparers.TaskComparers;
using TalraLio.Core.Data;

namespace TalraLio.Core.Comparers
{
    public class TaskComparerFactory : ITaskComparerFactory
    {
        public IComparer<Task> Create(TaskField field, SortDirection sortDirection)
        {
            return Create(field, sortDirection, false);
        }

        /// <summary>
        /// When compareGuidsIfEqual is true, ties on the field fall back to ObjectGuid order. The
        /// two-argument overload passes false, which leaves ties equal.
        /// </summary>
        public IComparer<Task> Create(TaskField field, SortDirection sortDirection, bool compareGuidsIfEqual)
        {
            IComparer<Task> comparer = null;
            if (field == TaskField.CreationDateUtc)
            {
                comparer = new CreationDateComparer(sortDirection, compareGuidsIfEqual);
            }
            return comparer;
        }
    }
}
