using System;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Takes file paths, so callers need no FileInfo instance.
    /// </summary>
    public interface IFileInfoWrapper
    {
        DateTime GetLastWriteTimeUtcForFilePath(string filePath);

        DateTime GetCreationTimeUtc(string filePath);

        /// <summary>
        /// Retrieve the length in bytes of the given file.
        /// </summary>
        /// <param name="filePath">Full or relative path of the file to check.</param>
        /// <returns>The length in bytes of the given file.</returns>
        long GetFileLength(string filePath);

        /// <summary>
        /// Tells whether the path is a directory and not a file.
        /// </summary>
        bool FilePathIsADirectory(string filePath);
    }
}
