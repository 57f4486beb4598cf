/*
 * Implements IFileAccessor by calling the matching System.IO File, Directory or Path method for
 * each member, with no checks, retries or caching of its own. Exceptions from System.IO, such as a
 * missing file or a denied path, reach the caller unchanged.
 */
using System;
using System.IO;
using System.Text;

namespace TalraLio.Core
{
    /// <summary>
    /// Passes each call straight to System.IO.
    /// </summary>
    public class FileAccessor : IFileAccessor
    {
        public bool Exists(string path)
        {
            return File.Exists(path);
        }

        public string ReadAllText(string path)
        {
            return File.ReadAllText(path);
        }

        public string ReadAllText(string path, Encoding encoding)
        {
            return File.ReadAllText(path, encoding);
        }

        public string[] ReadAllLines(string path)
        {
            return File.ReadAllLines(path);
        }

        public string[] ReadAllLines(string path, Encoding encoding)
        {
            return File.ReadAllLines(path, encoding);
        }

        public void AppendAllLines(string path, params string[] contents)
        {
            // Creates the file when it does not exist; a call with no lines passes an empty array
            // and writes nothing.
            File.AppendAllLines(path, contents);
        }

        public void WriteAllText(string path, string contents)
        {
            // Replaces any existing content, creating the file if needed.
            File.WriteAllText(path, contents);
        }

        public void WriteAllText(string path, string contents, Encoding encoding)
        {
            File.WriteAllText(path, contents, encoding);
        }

        public void WriteAllBytes(string path, byte[] bytes)
        {
            File.WriteAllBytes(path, bytes);
        }

        public void WriteAllLines(string path, string[] contents, Encoding encoding)
        {
            File.WriteAllLines(path, contents, encoding);
        }

        public void WriteAllLines(string path, string[] contents)
        {
            File.WriteAllLines(path, contents);
        }

        public string[] FindFiles(string path, string searchPattern)
        {
            // Searches only the given folder, not its subfolders, because this Directory.GetFiles
            // overload uses the top-directory option.
            return Directory.GetFiles(path, searchPattern);
        }

        public void Copy(string sourceFilePath, string destinationFilePath)
        {
            // Without the overwrite flag, copying onto an existing file throws an IOException.
            File.Copy(sourceFilePath, destinationFilePath);
        }

        public void Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            File.Copy(sourceFileName, destFileName, overwrite);
        }

        public void Move(string sourceFilePath, string destinationFilePath)
        {
            // Throws when the destination already exists; there is no overwrite overload.
            File.Move(sourceFilePath, destinationFilePath);
        }

        public void EnsureDirectoryExists(string directory)
        {
            // Does nothing when the folder exists and creates any missing parent folders, so it
            // can be called before every write.
            Directory.CreateDirectory(directory);
        }

        public string GetTempFileName()
        {
            // Creates an empty file on disk and returns its path, unlike GetRandomFileName, which
            // only makes up a name.
            return Path.GetTempFileName();
        }

        public string GetRandomFileName()
        {
            return Path.GetRandomFileName();
        }

        public void Delete(string path)
        {
            // Deleting a file that does not exist does not throw.
            File.Delete(path);
        }

        public string GetTempPath()
        {
            return Path.GetTempPath();
        }

        public string GetFileName(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        public string GetExtension(string path)
        {
            return Path.GetExtension(path);
        }

        public Stream Create(string path)
        {
            // Overwrites an existing file; the caller owns the returned stream and must dispose it
            // to release the file.
            return File.Create(path);
        }

        public Stream Open(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open(path, mode, access, share);
        }

        public Stream OpenRead(string path)
        {
            return File.OpenRead(path);
        }

        public void SetCreationTimeUtc(string path, DateTime creationTimeUtc)
        {
            File.SetCreationTimeUtc(path, creationTimeUtc);
        }
    }
}
