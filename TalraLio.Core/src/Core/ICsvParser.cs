/*
 * ReadLine fills a caller-supplied sorted list and returns a flag; input comes from a file name or
 * stream.
 */
using System.Collections;
using System.IO;

namespace TalraLio.Core
{
    public interface ICsvParser
    {
        bool IsEndOfFile { get; }
        void Initialise(string fileName);
        void Initialise(Stream fileStream);
        void Close();
        bool ReadLine(ref SortedList attributeList);
        bool ReadLine(ref SortedList attributeList, bool doEscaping);
    }
}
