/*
 * Creates a new thread wrapper.
 */
namespace TalraLio.Core.Wrappers
{
    public interface IThreadWrapperFactory
    {
        IThreadWrapper Create();
    }
}
