/*
 * Gets the local host name.
 */
namespace TalraLio.Core.Wrappers
{
    public interface IDnsWrapper
    {
        string GetHostName();
    }
}
