using System;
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

        return _dataProtector.Decrypt(text);
    }

    public string ReadAllText(string path, Encoding encoding)
    {
        var text = _fileAccessor.ReadAllText(path, encoding);

        return _dataProtector.Decrypt(text);
    }

    public string[] ReadAllLines(string path)
    {
        throw new NotSupportedException();
    }

    public string[] ReadAllLines(string path, Encoding encoding)
    {
        throw new NotSupportedException();
    }

    public void AppendAllLines(string path, params string[] contents)
    {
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
        var encrypted = _dataProtector.Encrypt(contents);

        _fileAccessor.WriteAllText(path, encrypted, encoding);
    }

    public void WriteAllBytes(string path, byte[] bytes)
    {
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
}
