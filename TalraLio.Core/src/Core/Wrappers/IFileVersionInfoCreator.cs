/*
 * Gets version information for a named file.
 */
namespace TalraLio.Core.Wrappers
{
    public interface IFileVersionInfoCreator
    {
        IFileVersionInfoWrapper GetVersionInfo(string fileName);
    }
}
