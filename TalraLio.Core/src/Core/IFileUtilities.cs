/*
 * Declares file helpers: deleting, renaming and a structured-storage check.
 */
namespace TalraLio.Core
{
    public interface IFileUtilities
    {
        void SafeDelete(string fileName);
        string ChangeFileName(string originalName);
        bool IsStructuredStorageFile(string filePath);
    }
}
