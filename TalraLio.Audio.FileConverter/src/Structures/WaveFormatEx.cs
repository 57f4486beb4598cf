namespace TalraLio.Audio.FileConverter.Structures
{
    using System.IO;

    /// <summary>
    /// The Win32 WAVEFORMATEX fields, followed by the cbSize extra bytes a compressed format
    /// carries.
    /// </summary>
    public class WaveFormatEx
    {
        /// <summary>
        /// Bytes of the fixed part, up to and including cbSize.
        /// </summary>
        public const int HeaderSize = 18;

        public ushort wFormatTag;
        public ushort nChannels;
        public int nSamplesPerSec;
        public int nAvgBytesPerSec;
        public ushort nBlockAlign;
        public ushort wBitsPerSample;
        public ushort cbSize;
        public byte[] extraBytes = new byte[0];

        /// <summary>
        /// Reads the fixed part in little-endian order, then cbSize extra bytes.
        /// </summary>
        public void Read(BinaryReader reader)
        {
            wFormatTag = reader.ReadUInt16();
            nChannels = reader.ReadUInt16();
            nSamplesPerSec = reader.ReadInt32();
            nAvgBytesPerSec = reader.ReadInt32();
            nBlockAlign = reader.ReadUInt16();
            wBitsPerSample = reader.ReadUInt16();
            cbSize = reader.ReadUInt16();
            extraBytes = reader.ReadBytes(cbSize);
        }
    }
}
