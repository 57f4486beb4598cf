// Stand-in for TalraLio.Interop2.IBHCommand, the command interface of the product's BHF file COM
// control: only the members the product's code calls.
namespace TalraLio.Interop2
{
    public interface IBHCommand
    {
        void Open(string fileName);

        void New(string fileName);

        void Close();

        void ImportFile(string wavFile, string bhfFile);

        /// <summary>
        /// The dictation length of the open file, in milliseconds.
        /// </summary>
        void GetLength(ref int length);
    }
}
