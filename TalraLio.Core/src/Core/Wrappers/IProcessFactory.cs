/*
 * Creates a new process wrapper.
 */
namespace TalraLio.Core.Wrappers
{
    public interface IProcessFactory
    {
        IProcess Create();
    }
}
