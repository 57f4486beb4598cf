/*
 * Field that exposes a string ID.
 */
namespace TalraLio.Core.Profiling
{
    public interface IProfilingField
    {
        string GetID();
    }
}
