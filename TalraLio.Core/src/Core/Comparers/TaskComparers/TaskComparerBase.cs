/*
 * Base comparer for tasks. It orders nulls and can break ties by ObjectGuid; subclasses multiply
 * their own field comparison by _multiplier.
 */
using System;
using System.Collections.Generic;

using TalraLio.Core.Comparers;
using TalraLio.Core.Data;

namespace TalraLio.Core.Comparers.TaskComparers
{
    public class TaskComparerBase : IComparer<Task>
    {
        protected readonly int _multiplier;
        private readonly bool _compareObjectGuids;

        public TaskComparerBase(SortDirection sortDirection, bool compareObjectGuids)
        {
            // The value is 1 for Ascending and -1 for any other direction.
            _multiplier = sortDirection == SortDirection.Ascending ? 1 : -1;
            _compareObjectGuids = compareObjectGuids;
        }

        /// <summary>
        /// The sort direction is not applied here. A null task always sorts before a non-null one,
        /// and GUIDs always compare ascending.
        /// </summary>
        public virtual int Compare(Task x, Task y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            else if (x == null)
            {
                return -1;
            }
            else if (y == null)
            {
                return 1;
            }
            else if (_compareObjectGuids)
            {
                return x.ObjectGuid.CompareTo(y.ObjectGuid);
            }
            return 0;
        }
    }
}
