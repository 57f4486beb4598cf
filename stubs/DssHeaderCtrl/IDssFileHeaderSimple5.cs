// Stand-in for TalraLio.Interop2.DssHeaderCtrl.IDssFileHeaderSimple5 of the DssHeaderCtrl COM
// control: only the members the product's code calls.
namespace TalraLio.Interop2.DssHeaderCtrl
{
    public interface IDssFileHeaderSimple5
    {
        /// <summary>
        /// Non-zero when the DSS file is encrypted.
        /// </summary>
        int IsEncrypted(string fileName);

        /// <summary>
        /// Reads the header of an unencrypted DSS file; 0 means it was read.
        /// </summary>
        int Open(string fileName, int mode);

        void Close();

        string Author { get; }

        string Worktype { get; }

        string Group { get; }
    }
}
