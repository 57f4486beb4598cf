/*
 * Wraps another IFileAccessor so that file content is stored encrypted by an IDataProtector.
 * Whole-text and byte writes encrypt the content before passing it on, and text reads decrypt what
 * the inner accessor returns. Each appended line is encrypted on its own. Stream access loads and
 * decrypts the whole file into memory; for writable streams the whole file is encrypted and
 * rewritten when the stream is disposed. Line-based reads and writes throw, while copy, move,
 * delete and path operations pass straight through, so copies stay encrypted.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using TalraLio.Core;
using TalraLio.Security.Encryption;

namespace TalraLio.Security;

public partial class SecureFileAccessor : IFileAccessor
{
    private readonly IDataProtector _dataProtector;
    private readonly IFileAccessor _fileAccessor;

    public SecureFileAccessor(IDataProtector dataProtector)
        : this(dataProtector, new FileAccessor())
    {
    }

    public SecureFileAccessor(IDataProtector dataProtector, IFileAccessor fileAccessor)
    {
        _dataProtector = dataProtector;
        _fileAccessor = fileAccessor;
    }

    public bool Exists(string path)
    {
        return _fileAccessor.Exists(path);
    }

    public string ReadAllText(string path)
    {
        var text = _fileAccessor.ReadAllText(path);

        // The whole file text goes to Decrypt as one value, matching what WriteAllText stores.
        return _dataProtector.Decrypt(text);
    }

    public string ReadAllText(string path, Encoding encoding)
    {
        var text = _fileAccessor.ReadAllText(path, encoding);

        return _dataProtector.Decrypt(text);
    }

    public string[] ReadAllLines(string path)
    {
        // Line-by-line access is not offered; read the whole text instead.
        throw new NotSupportedException();
    }

    public string[] ReadAllLines(string path, Encoding encoding)
    {
        throw new NotSupportedException();
    }

    public void AppendAllLines(string path, params string[] contents)
    {
        // Each line is encrypted separately, so the file holds one encrypted value per line;
        // ToArray runs all the lazy encryptions before the inner append.
        var encryptedContent = contents.Select(x => _dataProtector.Encrypt(x));

        _fileAccessor.AppendAllLines(path, encryptedContent.ToArray());
    }


    public void WriteAllText(string path, string contents)
    {
        var encrypted = _dataProtector.Encrypt(contents);

        _fileAccessor.WriteAllText(path, encrypted);
    }

    public void WriteAllText(string path, string contents, Encoding encoding)
    {
        // The encoding applies to the encrypted text written by the inner accessor, not to the
        // plaintext given to the protector.
        var encrypted = _dataProtector.Encrypt(contents);

        _fileAccessor.WriteAllText(path, encrypted, encoding);
    }

    public void WriteAllBytes(string path, byte[] bytes)
    {
        // Uses the protector's byte overload, so the file holds raw cipher bytes; Open and
        // EncryptingStream rely on this format.
        var encryptedBytes = _dataProtector.Encrypt(bytes);

        _fileAccessor.WriteAllBytes(path, encryptedBytes);
    }

    public void WriteAllLines(string path, string[] contents, Encoding encoding)
    {
        throw new NotSupportedException();
    }

    public void WriteAllLines(string path, string[] contents)
    {
        throw new NotSupportedException();
    }

    public string[] FindFiles(string path, string searchPattern)
    {
        // Listing, copying, moving and deleting work on the stored encrypted files without
        // touching their content.
        return _fileAccessor.FindFiles(path, searchPattern);
    }

    public void Copy(string sourceFilePath, string destinationFilePath)
    {
        _fileAccessor.Copy(sourceFilePath, destinationFilePath);
    }

    public void Copy(
          System.String sourceFileName,
          System.String destFileName,
          System.Boolean overwrite)
    {
        _fileAccessor.Copy(sourceFileName, destFileName, overwrite);
    }

    public void Move(string sourceFilePath, string destinationFilePath)
    {
        _fileAccessor.Move(sourceFilePath, destinationFilePath);
    }

    public void EnsureDirectoryExists(string directory)
    {
        _fileAccessor.EnsureDirectoryExists(directory);
    }

    public string GetTempFileName()
    {
        return _fileAccessor.GetTempFileName();
    }

    public string GetRandomFileName()
    {
        return _fileAccessor.GetRandomFileName();
    }

    public void Delete(string path)
    {
        _fileAccessor.Delete(path);
    }

    public string GetTempPath()
    {
        return _fileAccessor.GetTempPath();
    }

    public string GetFileName(string filePath)
    {
        return _fileAccessor.GetFileName(filePath);
    }

    public string GetExtension(string path)
    {
        return _fileAccessor.GetExtension(path);
    }

    public Stream Create(string path)
    {
        // With Create the old content is discarded, so the returned stream starts empty.
        return Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
    }

    public Stream OpenRead(string path)
    {
        // The file is decrypted whole and served from memory.
        return Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
    }

    public Stream Open(string path, FileMode mode, FileAccess access, FileShare share)
    {
        // The file holds one encrypted block, so its plain content is kept in memory; a writable
        // stream encrypts it and writes it back when it is closed.
        var encrypted = new MemoryStream();

        // Create and Truncate discard old content, so it is read only for other modes and only
        // when the file exists.
        if (mode != FileMode.Create && mode != FileMode.Truncate && _fileAccessor.Exists(path))
        {
            using (var file = _fileAccessor.OpenRead(path))
            {
                file.CopyTo(encrypted);
            }
        }

        // Opening and closing the real file applies the mode, access and share through the inner
        // accessor. Its errors and effects, such as creating the file, therefore happen before
        // anything is decrypted.
        _fileAccessor.Open(path, mode, access, share).Dispose();

        // An empty file maps to empty content without calling Decrypt; this covers a file just
        // created by the previous line.
        var content = encrypted.Length == 0 ? new byte[0] : _dataProtector.Decrypt(encrypted.ToArray());

        if (access == FileAccess.Read)
        {
            // Not writable, so nothing can change and nothing is written back.
            return new MemoryStream(content, false);
        }

        var stream = new EncryptingStream(this, path);
        // Example: an existing file that decrypts to 3 bytes, opened with Append, gives a stream
        // of length 3 at position 3. Writing 2 bytes and disposing encrypts all 5 and rewrites the
        // file. Other modes start at position 0 and overwrite in place.
        stream.Write(content, 0, content.Length);
        stream.Position = mode == FileMode.Append ? stream.Length : 0;

        return stream;
    }

    public void SetCreationTimeUtc(string path, DateTime creationTimeUtc)
    {
        _fileAccessor.SetCreationTimeUtc(path, creationTimeUtc);
    }

    /// <summary>
    /// Memory stream holding plaintext; when disposed, it encrypts its whole content through the
    /// owner's WriteAllBytes.
    /// </summary>
    private class EncryptingStream : MemoryStream
    {
        private SecureFileAccessor _owner;
        private readonly string _path;

        public EncryptingStream(SecureFileAccessor owner, string path)
        {
            _owner = owner;
            _path = path;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _owner != null)
            {
                var owner = _owner;
                // Clearing the owner first makes any later Dispose skip the write, so the file is
                // rewritten once.
                _owner = null;
                // ToArray returns the full content whatever the current Position is.
                owner.WriteAllBytes(_path, ToArray());
            }

            base.Dispose(disposing);
        }
    }
}
