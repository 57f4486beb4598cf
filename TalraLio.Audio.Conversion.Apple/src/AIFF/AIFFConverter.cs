/*
 * Reads an AIFF file through NAudio's AiffFileReader and copies its samples into a new WAV file
 * with the same wave format, one buffer at a time. ConvertFile calls CanConvertFile first as a
 * gate, so the input is opened twice.
 */
namespace TalraLio.Audio.Conversion.Apple.AIFF
{
    using System;
    using System.IO;
    using NAudio.Wave;

    /// <summary>
    /// Converts AIFF files to PCM WAV through NAudio's AIFF reader, which turns the big-endian
    /// samples into little-endian ones.
    /// </summary>
    public class AIFFConverter : IFileConverter
    {
        public bool CanConvertFile(string fileName)
        {
            try
            {
                // Only whether the reader's constructor succeeds is tested. A format, I/O or
                // access exception gives false; any other exception propagates to the caller.
                using (new AiffFileReader(fileName))
                {
                    return true;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        public bool ConvertFile(string inputFileName, string pcmFileName)
        {
            if (!CanConvertFile(inputFileName))
            {
                return false;
            }

            using (var reader = new AiffFileReader(inputFileName))
            using (var writer = new WaveFileWriter(pcmFileName, reader.WaveFormat))
            {
                // AverageBytesPerSecond sizes the buffer to one second of audio, e.g. 176400 bytes
                // for 44.1 kHz 16-bit stereo.
                var buffer = new byte[reader.WaveFormat.AverageBytesPerSecond];
                int read;
                while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (reader.WaveFormat.BitsPerSample == 8)
                    {
                        // AIFF holds signed 8-bit samples, WAV unsigned ones.
                        for (var i = 0; i < read; i++)
                        {
                            // Byte arithmetic wraps, so 0x80 becomes 0x00 and 0x7F becomes 0xFF.
                            buffer[i] += 128;
                        }
                    }
                    writer.Write(buffer, 0, read);
                }
            }

            return true;
        }
    }
}
