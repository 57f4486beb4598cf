// Stand-in for TalraLio.Interop2.BHFFileClass, the product's BHF file COM control (a dictation
// container). It does the work the product's code relies on, in a container of its own:
//   0x00  "BHF1"
//   0x04  int32  encryption mode (0: not encrypted)
//   0x08  8 bytes  fingerprint of the site id (SHA-256 of the site key, first 8 bytes)
//   0x10  uint32 size of the wave format block
//   0x14  the wave format block (WAVEFORMATEX and its extra bytes), then the audio bytes
// An encrypted file's audio is XORed with the SHA-256 of its site id, and only opens with the same
// site details. Nothing here sets a password, so its files report none. Once open, the file reads
// through IStream as the plain container above.
namespace TalraLio.Interop2
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Open reads the whole file into memory and checks the BHF1 mark. For an encrypted file it
    /// also matches the site fingerprint and then unscrambles the audio in place, so site details
    /// must be set before an encrypted file is opened or written. Every other member works on that
    /// buffer through OpenData, which throws until a file is open. GetLength divides the audio
    /// bytes by the format's average bytes per second: 32000 bytes at 16000 per second give 2000
    /// ms. The stream is read-only, Commit does nothing, and CopyTo, Revert, locking and Clone
    /// throw NotSupportedException.
    /// </summary>
    public class BHFFileClass : BHFFile, IBHSecurity, IBHSecurity2, IBHSecurity3, IStream
    {
        public const int HeaderSize = 0x14;
        private const int SiteIdVerificationFailure = -903872011;
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int STG_E_ACCESSDENIED = unchecked((int)0x80030005);

        private byte[] _siteId;
        private int _encryptionMode;
        private byte[] _data;
        private long _position;

        public void SetSecureSiteDetails(byte[] siteId, int encryptionMode)
        {
            _siteId = siteId;
            _encryptionMode = encryptionMode;
        }

        public void New(string fileName)
        {
            File.WriteAllBytes(fileName, BuildContainer(new byte[0], new byte[0]));
            Open(fileName);
        }

        public void Open(string fileName)
        {
            var data = File.ReadAllBytes(fileName);
            if (data.Length < HeaderSize || Encoding.ASCII.GetString(data, 0, 4) != "BHF1")
            {
                throw new COMException("Not a BHF file: " + fileName, E_FAIL);
            }

            if (BitConverter.ToInt32(data, 4) != 0)
            {
                var key = SiteKey();
                if (key == null || !Matches(Fingerprint(key), data, 8))
                {
                    throw new COMException("Site id verification failure", SiteIdVerificationFailure);
                }

                Scramble(data, AudioOffset(data), key);
            }

            _data = data;
            _position = 0;
        }

        public void Close()
        {
            _data = null;
            _position = 0;
        }

        /// <summary>
        /// Copies the format chunk and the audio of a RIFF WAVE file into a new BHF file, encrypted
        /// when site details with a non-zero mode have been set.
        /// </summary>
        public void ImportFile(string wavFile, string bhfFile)
        {
            byte[] format = null, audio = null;
            using (var reader = new BinaryReader(File.OpenRead(wavFile)))
            {
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
                {
                    throw new COMException("Not a WAV file: " + wavFile, E_FAIL);
                }

                reader.ReadBytes(8);
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length && (format == null || audio == null))
                {
                    var id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    var size = reader.ReadInt32();
                    var body = reader.ReadBytes(size);
                    if ((size & 1) == 1 && reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        reader.ReadByte();
                    }

                    if (id == "fmt ")
                    {
                        format = body.Length < 18 ? Resize(body, 18) : body;
                    }
                    else if (id == "data")
                    {
                        audio = body;
                    }
                }
            }

            if (format == null || audio == null)
            {
                throw new COMException("The WAV file has no format or data chunk: " + wavFile, E_FAIL);
            }

            File.WriteAllBytes(bhfFile, BuildContainer(format, audio));
        }

        public void GetLength(ref int length)
        {
            var data = OpenData();
            var averageBytesPerSecond = BitConverter.ToInt32(data, HeaderSize + 8);
            var audioBytes = data.Length - AudioOffset(data);
            length = averageBytesPerSecond > 0 ? (int)(audioBytes * 1000L / averageBytesPerSecond) : 0;
        }

        public void GetPasswordProtected(ref int isPasswordProtected)
        {
            OpenData();
            isPasswordProtected = 0;
        }

        public void CheckPassword(string password)
        {
            OpenData();
        }

        public void IsFileEncrypted(out int isFileEncrypted)
        {
            isFileEncrypted = BitConverter.ToInt32(OpenData(), 4) != 0 ? 1 : 0;
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            var data = OpenData();
            var count = (int)Math.Max(0, Math.Min(cb, data.Length - _position));
            Array.Copy(data, _position, pv, 0, count);
            _position += count;
            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbRead, count);
            }
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            var data = OpenData();
            var origin = dwOrigin == 0 ? 0 : dwOrigin == 1 ? _position : data.Length;
            _position = origin + dlibMove;
            if (plibNewPosition != IntPtr.Zero)
            {
                Marshal.WriteInt64(plibNewPosition, _position);
            }
        }

        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG { type = 2, cbSize = OpenData().Length };
        }

        public void Commit(int grfCommitFlags)
        {
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            throw new COMException("The BHF stream is read-only", STG_E_ACCESSDENIED);
        }

        public void SetSize(long libNewSize)
        {
            throw new COMException("The BHF stream is read-only", STG_E_ACCESSDENIED);
        }

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            throw new NotSupportedException();
        }

        public void Revert()
        {
            throw new NotSupportedException();
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotSupportedException();
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotSupportedException();
        }

        public void Clone(out IStream ppstm)
        {
            throw new NotSupportedException();
        }

        private byte[] OpenData()
        {
            if (_data == null)
            {
                throw new COMException("No BHF file is open", E_FAIL);
            }

            return _data;
        }

        private byte[] BuildContainer(byte[] format, byte[] audio)
        {
            var key = _encryptionMode != 0 ? SiteKey() : null;
            var data = new byte[HeaderSize + format.Length + audio.Length];
            Encoding.ASCII.GetBytes("BHF1").CopyTo(data, 0);
            BitConverter.GetBytes(key != null ? _encryptionMode : 0).CopyTo(data, 4);
            if (key != null)
            {
                Array.Copy(Fingerprint(key), 0, data, 8, 8);
            }

            BitConverter.GetBytes(format.Length).CopyTo(data, 0x10);
            format.CopyTo(data, HeaderSize);
            audio.CopyTo(data, HeaderSize + format.Length);
            if (key != null)
            {
                Scramble(data, AudioOffset(data), key);
            }

            return data;
        }

        private byte[] SiteKey()
        {
            if (_siteId == null)
            {
                return null;
            }

            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(_siteId);
            }
        }

        private static byte[] Fingerprint(byte[] key)
        {
            using (var sha = SHA256.Create())
            {
                return Resize(sha.ComputeHash(key), 8);
            }
        }

        private static void Scramble(byte[] data, int offset, byte[] key)
        {
            for (var i = offset; i < data.Length; i++)
            {
                data[i] ^= key[(i - offset) % key.Length];
            }
        }

        private static bool Matches(byte[] bytes, byte[] data, int offset)
        {
            for (var i = 0; i < bytes.Length; i++)
            {
                if (data[offset + i] != bytes[i])
                {
                    return false;
                }
            }

            return true;
        }

        private static int AudioOffset(byte[] data)
        {
            return HeaderSize + BitConverter.ToInt32(data, 0x10);
        }

        private static byte[] Resize(byte[] bytes, int length)
        {
            Array.Resize(ref bytes, length);
            return bytes;
        }
    }
}
