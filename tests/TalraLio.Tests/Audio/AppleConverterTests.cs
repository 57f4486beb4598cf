/*
 * Checks that AppleConverter turns AIFF and linear-PCM CAF input into PCM WAV, with each sample's
 * bytes reordered and 8-bit samples re-signed, and that it refuses other input. Each test writes
 * its input into a fresh temporary directory that Dispose removes. AIFF input comes from NAudio's
 * writer and CAF input from the bytes built by Caf. The output is read back with WaveFileReader
 * and compared byte for byte with the little-endian form of the same samples.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using NAudio.Wave;
using TalraLio.Audio.FileConverter.Apple;
using Xunit;

namespace TalraLio.Tests.Audio
{
    public class AppleConverterTests : IDisposable
    {
        /// <summary>
        /// Holds zero, both extremes and small values, so a wrong byte order or sign handling shows
        /// up in the comparison.
        /// </summary>
        private static readonly short[] Samples = { 0, 1000, -1000, short.MaxValue, short.MinValue, 1, 2, 3 };
        private readonly string _dir = TestAudio.NewDirectory();

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// A CAF file of 8 kHz mono 16-bit big-endian samples in the given format.
        /// </summary>
        private static byte[] Caf(string formatId)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // Writes the low size bytes of value, most significant first; for example 0x1234 with
            // size 2 gives 0x12 then 0x34.
            void Big(ulong value, int size)
            {
                for (var i = size - 1; i >= 0; i--) writer.Write((byte)(value >> (8 * i)));
            }

            writer.Write(Encoding.ASCII.GetBytes("caff"));
            // Writes 00 01 00 00: a two-byte file version of 1, then two zero flag bytes.
            Big(0x00010000, 4);
            writer.Write(Encoding.ASCII.GetBytes("desc"));
            // Gives the size of the description body that follows: the 8-byte rate, the 4-byte
            // format id and five 4-byte fields, 32 in all.
            Big(32, 8);
            Big((ulong)BitConverter.DoubleToInt64Bits(8000), 8);
            writer.Write(Encoding.ASCII.GetBytes(formatId));
            // Format flags of 0 mark big-endian integer samples. The fields after it are 2 bytes
            // per packet, 1 frame per packet, 1 channel and 16 bits per channel.
            Big(0, 4);
            Big(2, 4);
            Big(1, 4);
            Big(1, 4);
            Big(16, 4);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            // A data size of all ones marks the size as unknown, so the chunk runs to the end of
            // the file. The 4-byte zero that follows is the chunk's edit count.
            Big(ulong.MaxValue, 8);
            Big(0, 4);
            // The ushort cast keeps the two's-complement bits, so -1000 is written as 0xFC then
            // 0x18.
            foreach (var sample in Samples) Big((ushort)sample, 2);
            return stream.ToArray();
        }

        [Theory]
        [InlineData("in.aiff")]
        [InlineData("in.CAF")]
        public void AppleFileBecomesPcmWav(string name)
        {
            var input = Path.Combine(_dir, name);
            var pcm = Path.Combine(_dir, "out.wav");
            var littleEndian = Samples.SelectMany(BitConverter.GetBytes).ToArray();
            // "in.CAF" takes the else branch, so the converter's extension check must ignore case.
            if (name.EndsWith("aiff"))
            {
                // NAudio's AIFF writer stores these little-endian samples big-endian, so the
                // converter has to swap each sample back.
                using (var writer = new AiffFileWriter(input, new WaveFormat(8000, 16, 1))) writer.Write(littleEndian, 0, littleEndian.Length);
            }
            else
            {
                File.WriteAllBytes(input, Caf("lpcm"));
            }

            var converter = new AppleConverter();
            Assert.True(converter.CanConvertFile(input));
            Assert.True(converter.ConvertFile(input, pcm));

            using (var reader = new WaveFileReader(pcm))
            {
                Assert.Equal(new WaveFormat(8000, 16, 1), reader.WaveFormat);
                var bytes = new byte[reader.Length];
                reader.Read(bytes, 0, bytes.Length);
                Assert.Equal(littleEndian, bytes);
            }
        }

        [Fact]
        public void EightBitAiffSamplesBecomeUnsignedWavSamples()
        {
            var input = Path.Combine(_dir, "in.aiff");
            var pcm = Path.Combine(_dir, "out.wav");
            using (var writer = new AiffFileWriter(input, new WaveFormat(8000, 8, 1))) writer.Write(new byte[] { 0, 0x7F, 0x80, 0xFF }, 0, 4);

            Assert.True(new AppleConverter().ConvertFile(input, pcm));

            using (var reader = new WaveFileReader(pcm))
            {
                var bytes = new byte[4];
                Assert.Equal(4, reader.Read(bytes, 0, 4));
                // AIFF 8-bit samples are signed and WAV 8-bit samples are unsigned, so each byte
                // has its top bit flipped: 0 becomes 128, 0x7F becomes 255, 0x80 (-128) becomes 0
                // and 0xFF (-1) becomes 127.
                Assert.Equal(new byte[] { 128, 255, 0, 127 }, bytes);
            }
        }

        /// <summary>
        /// A CAF file holding compressed audio is refused by its format id. Linear-PCM CAF bytes
        /// under an .mp3 name are refused by their extension. Both calls report refusal by
        /// returning false rather than throwing.
        /// </summary>
        [Theory]
        [InlineData("in.caf", "aac ")]
        [InlineData("in.mp3", "lpcm")]
        public void OtherFilesAreRefused(string name, string formatId)
        {
            var input = Path.Combine(_dir, name);
            File.WriteAllBytes(input, Caf(formatId));
            var converter = new AppleConverter();
            Assert.False(converter.CanConvertFile(input));
            Assert.False(converter.ConvertFile(input, Path.Combine(_dir, "out.wav")));
        }
    }
}
