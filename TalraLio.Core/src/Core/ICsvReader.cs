/*
 * Reads a CSV file one line at a time, as field arrays.
 */
namespace TalraLio.Core
{
    public interface ICsvReader
    {
        void OpenFile(string fileName);
        void CloseFile();
        string[] ReadLine();
    }
}
