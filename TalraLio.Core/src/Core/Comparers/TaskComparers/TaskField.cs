/*
 * Task fields a comparer can sort by; only the UTC creation date is defined.
 */
namespace TalraLio.Core.Comparers.TaskComparers
{
    public enum TaskField
    {
        CreationDateUtc
    }
}
