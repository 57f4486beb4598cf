namespace TalraLio.Audio.FileConverter.Bhf
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;

    using TalraLio.Audio.FileConverter.Structures;
    using TalraLio.Core;
    using TalraLio.Core.Wrappers;
    using TalraLio.Interop2;

    /// <summary>
    /// Approach:
    /// The BHFCommandControl exposes IStream interface as public members. We need to work with the stream exposed by 
    /// the COM interface. We can pass this COM wrapper IStream to the native win32 readwaveheader function and it 
    /// reads correctly as expected.
    /// But we cannot consume this pure native IStream interface in the managed world. And so we wrap the pure
    /// COM IStream inside a C# stream.
    /// While this works fine, there is one flaw. The flaw is the BHFCommandControl does not seek to 0 position
    /// after calling readwaveheader function. So the stream is positioned wrongly.
    /// Approach 1: We can call seek to 0 explicitly. This should fix the issue.
    /// </summary>
    public class BhfAudioStream : Stream, IBhfAudioStream
    {
        /// <summary>
        /// COM object that owns the recording; the stream below only wraps its IStream, so both are
        /// released together in Dispose.
        /// </summary>
        private readonly IBHCommand _bhfFile;
        private readonly NativeStreamWrapper _nativeStream;
        private IBhfFileHelper _bhfFileHelper;
        private bool _disposed;

        /// <summary>
        /// Byte offset of the wave format block in the header, directly after the 4-byte format
        /// size read at offset 0x10 (0x10 + 4 = 0x14).
        /// </summary>
        public const int WaveFormatStreamOffset = 0x14;

        public BhfAudioStream(string bhfFilePath, bool openExisting)
            : this(new BhfFileHelper(), bhfFilePath, openExisting, null)
        {
        }

        public BhfAudioStream(string bhfFilePath, bool openExisting, SiteData siteData)
            : this(new BhfFileHelper(), bhfFilePath, openExisting, siteData)
        {
        }

        /// <summary>
        /// Site details must be applied before Open or New, because the COM object needs them when
        /// it reads or creates an encrypted file.
        /// </summary>
        public BhfAudioStream(IBhfFileHelper fileHelper, string bhfFilePath, bool openExisting, SiteData siteData)
        {
            if (fileHelper == null)
            {
                throw new ArgumentNullException("fileHelper");
            }

            _bhfFileHelper = fileHelper;
            _bhfFile = _bhfFileHelper.Create();

            if (siteData != null)
            {
                this.SetSecureSiteDetails(siteData);
            }

            if (openExisting)
            {
                _bhfFile.Open(bhfFilePath);
            }
            else
            {
                _bhfFile.New(bhfFilePath);
            }
            // The wrapper is built only after Open or New, so it sees the stream of the file that
            // was actually opened.
            _nativeStream = new NativeStreamWrapper(_bhfFile as IStream);
        }

        /// <summary>
        /// Modes 0 to 2 pass the site GUID as its 32-digit "N" text in UTF-8 bytes; mode 3 passes
        /// the raw department id. Any other mode passes a null id. Objects without IBHSecurity3 are
        /// skipped silently.
        /// </summary>
        private void SetSecureSiteDetails(SiteData siteData)
        {
            var secureBhfFile = _bhfFile as IBHSecurity3;
            if (secureBhfFile != null)
            {
                byte[] siteId = null;
                switch (siteData.encryptionMode)
                {
                    case 0:
                    case 1:
                    case 2:
                        siteId = Encoding.UTF8.GetBytes(siteData.siteId.ToString("N"));
                        break;
                    case 3:
                        siteId = siteData.departmentSiteId;
                        break;
                }

                secureBhfFile.SetSecureSiteDetails(siteId, siteData.encryptionMode);
            }
        }

        /// <summary>
        /// Reads the little-endian 4-byte size at offset 0x10, then rewinds to 0 so later readers
        /// start at the beginning.
        /// </summary>
        public virtual int GetWavFormatSize()
        {
            // wavesizeInfo: 16-19
            this.Seek(0x10, SeekOrigin.Begin);
            var formatSizeByteBuffer = new byte[4];
            this.Read(formatSizeByteBuffer, 0, formatSizeByteBuffer.Length);
            // Rewind to 0, since the COM object leaves the position wherever the last read
            // stopped.
            this.Seek(0, SeekOrigin.Begin);
            return (int)BitConverter.ToUInt32(formatSizeByteBuffer, 0);
        }

        /// <summary>
        /// Reads a fixed 50-byte block (offsets 20 to 69) and parses it with
        /// TalraLioWaveFormat.Read, then rewinds to 0.
        /// </summary>
        public virtual TalraLioWaveFormat GetWavFormat()
        {
            // TalraLioWaveFormat offset: 20-69
            this.Seek(WaveFormatStreamOffset, SeekOrigin.Begin);

            var formatDataBuffer = new byte[50];
            // The return count is ignored, so a short read leaves zeros at the end of the buffer.
            this.Read(formatDataBuffer, 0, 50);

            var waveFormatEx = new TalraLioWaveFormat();
            var ms = new MemoryStream(formatDataBuffer);
            ms.Seek(0, SeekOrigin.Begin);
            using (var r = new BinaryReader(ms))
            {
                waveFormatEx.Read(r);
            }

            this.Seek(0, SeekOrigin.Begin);
            return waveFormatEx;
        }

        /// <summary>
        /// Returns false when the COM object lacks IBHSecurity, so a missing interface reads the
        /// same as no password.
        /// </summary>
        public virtual bool IsPasswordProtected()
        {
            var isPasswordProtected = 0;
            var passwordCheck = _bhfFile as IBHSecurity;
            if (passwordCheck != null)
            {
                passwordCheck.GetPasswordProtected(ref isPasswordProtected);
            }

            return isPasswordProtected != 0;
        }

        /// <summary>
        /// Does nothing when IBHSecurity is missing; otherwise any failure comes from the COM call.
        /// </summary>
        public virtual void CheckPassword(string password)
        {
            var passwordCheck = _bhfFile as IBHSecurity;
            if (passwordCheck != null)
            {
                passwordCheck.CheckPassword(password);
            }
        }

        /// <summary>
        /// Returns false when IBHSecurity2 is missing.
        /// </summary>
        public virtual bool IsEncrypted()
        {
            var isFileEncrypted = 0;
            var passwordCheck = _bhfFile as IBHSecurity2;
            if (passwordCheck != null)
            {
                // ReSharper disable once SuspiciousTypeConversion.Global
                passwordCheck.IsFileEncrypted(out isFileEncrypted);
            }

            return isFileEncrypted != 0;
        }

        public IStream NativeStream
        {
            get { return _nativeStream.NativeStream; }
        }

        public override bool CanRead
        {
            get { return _nativeStream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return _nativeStream.CanSeek; }
        }

        /// <summary>
        /// Always false: this stream only reads, and SetLength and Write throw.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public override void Flush()
        {

        }

        public override long Length
        {
            get { return _nativeStream.Length; }
        }

        public override long Position
        {
            get
            {
                return _nativeStream.Position;
            }
            set
            {
                _nativeStream.Position = value;
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return _nativeStream.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _nativeStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Close and Dispose run only when disposing is true, but the COM reference is released in
        /// both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            if (disposing)
            {
                _bhfFile.Close();
                _nativeStream.Dispose();
            }

            Marshal.ReleaseComObject(_bhfFile);
            base.Dispose(disposing);
        }
    }
}
