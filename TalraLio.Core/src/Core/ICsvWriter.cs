/*
 * Writes CSV lines; CreateFile can append instead of starting a new file.
 */
namespace TalraLio.Core
{
    public interface ICsvWriter
    {
        void CreateFile(string fileName);
        void CreateFile(string fileName, bool append);
        void CloseFile();
        void WriteLine(params string[] values);
    }
}
