using System.Diagnostics;

namespace TalraLio.Core.Wrappers
{
    public class FileVersionInfoWrapper : IFileVersionInfoWrapper
    {
        private readonly FileVersionInfo _info;

        public FileVersionInfoWrapper(FileVersionInfo info)
        {
            _info = info;
        }

        /// <summary>
        /// The four parts form the file version as major.minor.build.private, for example
        /// 5.2.110.0.
        /// </summary>
        public int FileMajorPart => _info.FileMajorPart;

        public int FileMinorPart => _info.FileMinorPart;

        public int FileBuildPart => _info.FileBuildPart;

        public int FilePrivatePart => _info.FilePrivatePart;
    }
}
