/*
 * Tests FileUtilities: deleting, renaming and reading files, WAV header checks, approvable file
 * types, name and extension validation, and program version checks. Each test instance gets its
 * own GUID-named temp directory, made in the constructor and removed recursively in Dispose.
 * FileWith writes a file into that directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using TalraLio.Core;
using Xunit;

namespace TalraLio.Tests.Core;

public class FileUtilitiesTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test has its own directory.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public FileUtilitiesTests() => Directory.CreateDirectory(_dir);

    public void Dispose() => Directory.Delete(_dir, true);

    private string FileWith(string name, string text)
    {
        var path = Path.Combine(_dir, name);
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void FilesAreDeletedRenamedAndRead()
    {
        IFileUtilities utilities = new FileUtilities();
        // The text begins with a header that IsValidWavFile accepts; a file holding only "RIFF" is
        // too short and fails.
        var readOnly = FileWith("locked.wav", "RIFF\x10\0\0\0WAVEfmt ");
        Assert.True(FileUtilities.IsValidWavFile(readOnly));
        Assert.False(FileUtilities.IsValidWavFile(FileWith("short.wav", "RIFF")));
        File.SetAttributes(readOnly, FileAttributes.ReadOnly);

        // The new name stays in the same directory and ends with an underscore followed by the
        // original name. The assert expects backslash path separators.
        var renamed = utilities.ChangeFileName(readOnly);
        Assert.StartsWith(_dir + @"\", renamed);
        Assert.EndsWith("_locked.wav", renamed);

        // The read-only flag does not stop deletion, and a second call on the now missing file
        // does not throw.
        utilities.SafeDelete(readOnly);
        utilities.SafeDelete(readOnly);
        Assert.False(File.Exists(readOnly));

        var rtf = FileWith("doc.rtf", @"{\rtf1\ansi {\b Bold} text\par}");
        // RTF control words are stripped, leaving the visible text; trailing whitespace is trimmed
        // before comparing.
        Assert.Equal("Bold text", FileUtilities.ReadAllFileAsPlainText(rtf).TrimEnd());

        var tree = Path.Combine(_dir, "tree");
        Directory.CreateDirectory(Path.Combine(tree, "sub"));
        // A read-only file deep in the tree still lets DeleteDirectoryTree remove everything.
        File.SetAttributes(FileWith(Path.Combine("tree", "sub", "f.txt"), "x"), FileAttributes.ReadOnly);
        FileUtilities.DeleteDirectoryTree(tree);
        Assert.False(Directory.Exists(tree));
    }

    /// <summary>
    /// A case is true only when both IsApprovableFile overloads accept it. Trailing space and upper
    /// case on .DOCX are tolerated. .pdf passes with type 0 or 1 but not 2, and fails when ".PDF"
    /// is listed as unsupported, so that list ignores case. .wav and a name with no extension fail.
    /// </summary>
    [Theory]
    [InlineData("Report.DOCX ", 0, null, true)]
    [InlineData("report.pdf", 1, null, true)]
    [InlineData("report.pdf", 2, null, false)]
    [InlineData("report.pdf", 0, ".PDF", false)]
    [InlineData("report.wav", 0, null, false)]
    [InlineData("report", 0, null, false)]
    public void ApprovableFilesNeedAnApprovableExtensionAndType(string fileName, int auxFileType, string unsupported, bool expected)
    {
        Assert.Equal(expected, FileUtilities.IsApprovableFile(fileName, auxFileType)
            && FileUtilities.IsApprovableFile(fileName, unsupported == null ? null : new[] { unsupported }));
    }

    [Fact]
    public void NamesAndExtensionsAreChecked()
    {
        Assert.True(FileUtilities.IsValidFileExtension("docx", out var message));
        // An extension must be given without its period, must not be empty and must not contain a
        // path character; the message for the leading period mentions it.
        Assert.False(FileUtilities.IsValidFileExtension(".docx", out message));
        Assert.Contains("period", message);
        Assert.False(FileUtilities.IsValidFileExtension("", out message));
        Assert.False(FileUtilities.IsValidFileExtension("a/b", out message));
        Assert.Equal("a-b", FileUtilities.ReplaceIllegalFileNameCharacters("a/b"));

        // With true, a character that is invalid in paths is tolerated and the extension is still
        // swapped; with false, ArgumentException is thrown.
        Assert.Equal("na\0me.txt", FileUtilities.ChangeExtension("na\0me.doc", "txt", true));
        Assert.Throws<ArgumentException>(() => FileUtilities.ChangeExtension("na\0me.doc", "txt", false));
    }

    [Fact]
    public void ProgramFilesAreFoundWithAMinimumVersion()
    {
        // The xUnit assembly serves as a program file with real version info. Its major part must
        // be above zero so the lower-version case below is meaningful.
        var path = typeof(Assert).Assembly.Location;
        var v = FileVersionInfo.GetVersionInfo(path);
        Assert.True(v.FileMajorPart > 0);

        Assert.True(FileUtilities.DoesProgramFileExist(path));
        Assert.True(FileUtilities.DoesProgramFileExist(path, $"{v.FileMajorPart}.{v.FileMinorPart}.{v.FileBuildPart}.{v.FilePrivatePart}"));
        // The version acts as a minimum: the file's own version and a lower one pass, while one
        // minor step higher fails.
        Assert.True(FileUtilities.DoesProgramFileExist(path, $"{v.FileMajorPart - 1}.99"));
        Assert.False(FileUtilities.DoesProgramFileExist(path, $"{v.FileMajorPart}.{v.FileMinorPart + 1}"));
        Assert.False(FileUtilities.DoesProgramFileExist(path + ".missing"));
    }
}
