/*
 * Answers timestamp, size and directory queries for a path; each call reads the file system afresh
 * and nothing is cached.
 */
using System;
using System.IO;

namespace TalraLio.Core.Wrappers.IO
{
    public class FileInfoWrapper : IFileInfoWrapper
    {
        public DateTime GetLastWriteTimeUtcForFilePath(string filePath)
        {
            return new FileInfo(filePath).LastWriteTimeUtc;
        }

        public DateTime GetCreationTimeUtc(string filePath)
        {
            return new FileInfo(filePath).CreationTimeUtc;
        }

        public long GetFileLength(string filePath)
        {
            return new FileInfo(filePath).Length;
        }

        public bool FilePathIsADirectory(string filePath)
        {
            // Tests only the Directory bit, so a directory that is also hidden or read-only still
            // returns true.
            return (File.GetAttributes(filePath) & FileAttributes.Directory) == FileAttributes.Directory;
        }
    }
}
