/*
 * Its members repeat the signatures of System.IO File, Directory and Path methods one for one, so
 * a call written against File can move to this interface without changing its arguments.
 */
using System;
using System.IO;
using System.Text;

namespace TalraLio.Core
{
    /// <summary>
    /// File system access behind an interface, so callers can be given another implementation
    /// (such as an encrypting one) or a test double.
    /// </summary>
    public interface IFileAccessor
    {
        bool Exists(string path);
        string ReadAllText(string path);
        string ReadAllText(string path, Encoding encoding);
        string[] ReadAllLines(string path);
        string[] ReadAllLines(string path, Encoding encoding);
        /// <summary>
        /// The params array lets a caller pass single lines directly; a call with only a path
        /// passes an empty array.
        /// </summary>
        void AppendAllLines(string path, params string[] contents);
        void WriteAllText(string path, string contents);
        void WriteAllText(string path, string contents, Encoding encoding);
        void WriteAllBytes(string path, byte[] bytes);
        void WriteAllLines(string path, string[] contents, Encoding encoding);
        void WriteAllLines(string path, string[] contents);
        string[] FindFiles(string path, string searchPattern);
        void Copy(string sourceFilePath, string destinationFilePath);
        void Copy(string sourceFileName, string destFileName, bool overwrite);
        void Move(string sourceFilePath, string destinationFilePath);
        void EnsureDirectoryExists(string directory);
        /// <summary>
        /// Unlike GetRandomFileName, the name comes from a file that exists on disk.
        /// </summary>
        string GetTempFileName();
        string GetRandomFileName();
        void Delete(string path);
        string GetTempPath();
        string GetFileName(string filePath);
        string GetExtension(string path);
        /// <summary>
        /// Each of the three stream members hands the caller a stream it then owns and must
        /// dispose.
        /// </summary>
        Stream Create(string path);
        Stream Open(string path, FileMode mode, FileAccess access, FileShare share);
        Stream OpenRead(string path);
        void SetCreationTimeUtc(string path, DateTime creationTimeUtc);
    }
}
