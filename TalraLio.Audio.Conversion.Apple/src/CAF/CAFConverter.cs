/*
 * Parses a Core Audio Format file by hand. Read walks the big-endian header and chunks and builds
 * an NAudio WaveFormat from the desc chunk. When asked, it also loads the data chunk's bytes.
 * CanConvertFile stops after the description. ConvertFile also takes the audio, rewrites each
 * sample in place into WAV's little-endian, unsigned 8-bit layout, and writes everything out with
 * WaveFileWriter. ReadBigEndian supplies the multi-byte numbers the parser reads.
 */
namespace TalraLio.Audio.Conversion.Apple.CAF
{
    using System;
    using System.IO;
    using System.Text;
    using NAudio.Wave;

    /// <summary>
    /// Converts Core Audio Format files holding linear PCM (integer samples of 8, 16, 24 or 32
    /// bits, or 32-bit floats, in either byte order) to a WAV file of the same samples.
    /// </summary>
    public class CAFConverter : IFileConverter
    {
        private const string LinearPcm = "lpcm";
        /// <summary>
        /// These are format flag bits of the desc chunk: bit 0 marks float samples and bit 1
        /// little-endian ones. A clear bit 1 means big-endian.
        /// </summary>
        private const uint FlagIsFloat = 1;
        private const uint FlagIsLittleEndian = 2;

        public bool CanConvertFile(string fileName)
        {
            WaveFormat format;
            bool littleEndian;
            byte[] audio;
            return Read(fileName, false, out format, out littleEndian, out audio);
        }

        public bool ConvertFile(string inputFileName, string pcmFileName)
        {
            WaveFormat format;
            bool littleEndian;
            byte[] audio;
            if (!Read(inputFileName, true, out format, out littleEndian, out audio))
            {
                return false;
            }

            var bytesPerSample = format.BitsPerSample / 8;
            // The loop stops before a trailing partial sample, so bytes past the last whole sample
            // are written unchanged. Floats get the same byte reversal, since their BitsPerSample
            // is 32.
            for (var i = 0; i + bytesPerSample <= audio.Length; i += bytesPerSample)
            {
                if (bytesPerSample == 1)
                {
                    // CAF holds signed 8-bit samples, WAV unsigned ones.
                    audio[i] = (byte)(audio[i] + 128);
                }
                else if (!littleEndian)
                {
                    // Example: the 16-bit big-endian bytes 12 34 become 34 12.
                    Array.Reverse(audio, i, bytesPerSample);
                }
            }

            using (var writer = new WaveFileWriter(pcmFileName, format))
            {
                writer.Write(audio, 0, audio.Length);
            }

            return true;
        }

        /// <summary>
        /// Reads the file header and the chunks up to the audio description (and, when asked, the
        /// audio data). False when the file is not a linear-PCM CAF file this converter handles.
        /// </summary>
        private static bool Read(string fileName, bool withAudio, out WaveFormat format, out bool littleEndian, out byte[] audio)
        {
            format = null;
            littleEndian = false;
            audio = null;
            if (!File.Exists(fileName))
            {
                return false;
            }

            using (var reader = new BinaryReader(File.OpenRead(fileName)))
            {
                var length = reader.BaseStream.Length;
                // The first eight bytes are the file header: the "caff" type, then four bytes of
                // version and flags that are skipped next.
                if (length < 8 || Encoding.ASCII.GetString(reader.ReadBytes(4)) != "caff")
                {
                    return false;
                }

                reader.ReadBytes(4);
                // Each chunk header is a 4-byte type and an 8-byte big-endian size. With fewer
                // than 12 bytes left the walk ends, and Read returns false.
                while (reader.BaseStream.Position + 12 <= length)
                {
                    var type = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    var size = (long)ReadBigEndian(reader, 8);
                    if (type == "desc")
                    {
                        var sampleRate = BitConverter.Int64BitsToDouble((long)ReadBigEndian(reader, 8));
                        var formatId = Encoding.ASCII.GetString(reader.ReadBytes(4));
                        var flags = (uint)ReadBigEndian(reader, 4);
                        // Skips bytes-per-packet and frames-per-packet, which this converter does
                        // not use.
                        reader.ReadBytes(8);
                        var channels = (int)ReadBigEndian(reader, 4);
                        var bits = (int)ReadBigEndian(reader, 4);
                        var isFloat = (flags & FlagIsFloat) != 0;
                        // Floats must be 32 bits, and integers must be whole bytes from 8 to 32.
                        // So 24-bit integers pass, while 12-bit integers or 64-bit floats are
                        // rejected.
                        if (formatId != LinearPcm || (isFloat ? bits != 32 : bits % 8 != 0 || bits < 8 || bits > 32))
                        {
                            return false;
                        }

                        littleEndian = (flags & FlagIsLittleEndian) != 0;
                        format = isFloat
                            ? WaveFormat.CreateIeeeFloatWaveFormat((int)sampleRate, channels)
                            : new WaveFormat((int)sampleRate, bits, channels);
                        // The desc fields read so far fill 32 bytes; this skips whatever the chunk
                        // holds beyond them.
                        reader.BaseStream.Seek(size - 32, SeekOrigin.Current);
                        if (!withAudio)
                        {
                            return true;
                        }
                    }
                    else if (type == "data" && format != null)
                    {
                        // A size of -1 means the data runs to the end of the file; the first four
                        // bytes are the edit count.
                        reader.ReadBytes(4);
                        // Example: a size of 1004 leaves 1000 audio bytes, while a size of -1
                        // takes everything from here to the end of the file.
                        var dataLength = size == -1 ? length - reader.BaseStream.Position : size - 4;
                        audio = reader.ReadBytes((int)dataLength);
                        return true;
                    }
                    else
                    {
                        reader.BaseStream.Seek(size, SeekOrigin.Current);
                    }
                }
            }

            return false;
        }

        private static ulong ReadBigEndian(BinaryReader reader, int size)
        {
            ulong value = 0;
            for (var i = 0; i < size; i++)
            {
                // Bytes are read most significant first, so 00 00 AC 44 gives 44100. Eight bytes
                // of FF give ulong's maximum, which the cast to long for the chunk size turns into
                // -1.
                value = (value << 8) | reader.ReadByte();
            }

            return value;
        }
    }
}
