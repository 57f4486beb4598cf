/*
 * Reads a file's version resource through FileVersionInfo and returns it wrapped as
 * IFileVersionInfoWrapper, so callers see only the numeric version parts.
 */
using System.Diagnostics;

namespace TalraLio.Core.Wrappers
{
    public class FileVersionInfoCreator : IFileVersionInfoCreator
    {
        public IFileVersionInfoWrapper GetVersionInfo(string fileName)
        {
            return new FileVersionInfoWrapper(FileVersionInfo.GetVersionInfo(fileName));
        }
    }
}
