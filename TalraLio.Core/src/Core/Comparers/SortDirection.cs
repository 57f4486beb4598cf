/*
 * Ascending or descending order used when creating task comparers.
 */
namespace TalraLio.Core.Comparers
{
    public enum SortDirection
    {
        Ascending,
        Descending
    }
}
