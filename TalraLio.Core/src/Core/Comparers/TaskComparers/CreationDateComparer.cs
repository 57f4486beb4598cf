/*
 * Orders tasks by CreationDate, reversed for descending order. Nulls and equal dates are passed on
 * to the base comparer.
 */
using TalraLio.Core.Comparers;
using TalraLio.Core.Data;

namespace TalraLio.Core.Comparers.TaskComparers
{
    public class CreationDateComparer : TaskComparerBase
    {
        public CreationDateComparer(SortDirection sortDirection)
            : this(sortDirection, false)
        {
            
        }

        public CreationDateComparer(SortDirection sortDirection, bool compareObjectGuids)
            : base(sortDirection, compareObjectGuids)
        {

        }

        public override int Compare(Task x, Task y)
        {
            if (x != null && y != null)
            {
                // A null task or equal dates fall through to the base comparer. Example:
                // descending, with A earlier than B, gives CompareTo -1 times -1 = 1, so B sorts
                // first.
                if (x.CreationDate != y.CreationDate)
                {
                    return x.CreationDate.CompareTo(y.CreationDate) * _multiplier;
                }
            }
            return base.Compare(x, y);
        }
    }
}
