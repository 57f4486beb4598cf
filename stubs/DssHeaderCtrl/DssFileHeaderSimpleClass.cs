// Stand-in for TalraLio.Interop2.DssHeaderCtrl.DssFileHeaderSimpleClass, the DssHeaderCtrl COM
// control that reads DSS dictation headers. It reads a DSS file's first bytes (a version byte,
// then "dss" or "ds2") and the header fields at the offsets the product's code names: author at 12
// (16 bytes), work type at 596 and group at 628 (32 bytes each), each ending at its first zero
// byte. It knows no vendor encryption flag: it takes DSS Pro files ("ds2", the kind that can be
// encrypted) as encrypted and plain DSS files ("dss") as not.
namespace TalraLio.Interop2.DssHeaderCtrl
{
    using System;
    using System.IO;
    using System.Text;

    public class DssFileHeaderSimpleClass : IDssFileHeaderSimple5
    {
        private const int HeaderLength = 660;

        public string Author { get; private set; }

        public string Worktype { get; private set; }

        public string Group { get; private set; }

        public int IsEncrypted(string fileName)
        {
            return Kind(ReadHeader(fileName)) == "ds2" ? 1 : 0;
        }

        public int Open(string fileName, int mode)
        {
            var header = ReadHeader(fileName);
            if (header == null || Kind(header) != "dss")
            {
                return 1;
            }

            Author = Field(header, 12, 16);
            Worktype = Field(header, 596, 32);
            Group = Field(header, 628, 32);
            return 0;
        }

        public void Close()
        {
            Author = Worktype = Group = null;
        }

        private static byte[] ReadHeader(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }

            var header = new byte[HeaderLength];
            using (var stream = File.OpenRead(fileName))
            {
                return stream.Read(header, 0, header.Length) == header.Length ? header : null;
            }
        }

        private static string Kind(byte[] header)
        {
            return header == null ? null : Encoding.ASCII.GetString(header, 1, 3);
        }

        private static string Field(byte[] header, int offset, int length)
        {
            var end = Array.IndexOf(header, (byte)0, offset, length);
            return Encoding.UTF8.GetString(header, offset, (end < 0 ? offset + length : end) - offset);
        }
    }
}
