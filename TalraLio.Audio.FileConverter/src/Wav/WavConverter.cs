/*
 * Validates WAV files and converts them with NAudio. ConvertAudioFile does the core work: it
 * decodes any source that is not PCM or float to PCM. It then either builds a PCM target through
 * sample providers in ToPcm, or hands the audio to an ACM conversion stream whose format
 * ToWaveFormat builds from the WaveFormatEx fields. CompressWavFile and ResampleWavFile are
 * narrower entry points over the same readers and writers.
 */
namespace TalraLio.Audio.FileConverter.Wav
{
    using System;
    using System.IO;
    using System.Linq;
    using NAudio.Wave;
    using NAudio.Wave.SampleProviders;

    using TalraLio.Audio.FileConverter.Structures;
    using TalraLio.NetCommon;

    /// <summary>
    /// Converts WAV files between formats with NAudio. PCM targets are made in managed code
    /// (resampling, channel and sample size changes); compressed sources and targets go through
    /// the Windows audio compression manager (ACM), so they work on Windows only.
    /// </summary>
    public class WavConverter : IWavConverter
    {
        public void ValidateWavFile(string inputFile)
        {
            // A missing file and an unreadable one both end as BHException; the second keeps the
            // reader's exception as the inner exception.
            if (!File.Exists(inputFile))
            {
                throw new BHException("The WAV file " + inputFile + " does not exist.");
            }

            try
            {
                // The reader is opened only so that its header parsing can throw, and it is closed
                // at once.
                using (new WaveFileReader(inputFile))
                {
                }
            }
            catch (Exception ex)
            {
                throw new BHException("The file " + inputFile + " is not a valid WAV file: " + ex.Message, ex);
            }
        }

        public bool IsPCMFormat(string wavFile)
        {
            using (var reader = new WaveFileReader(wavFile))
            {
                return reader.WaveFormat.Encoding == WaveFormatEncoding.Pcm;
            }
        }

        /// <summary>
        /// True unless tag, channels, sample rate, sample size and extra bytes all match.
        /// </summary>
        public bool ConversionRequired(WaveFormatEx inputWavFileFormat, TalraLioWaveFormat targetWaveFormat)
        {
            // nAvgBytesPerSec and nBlockAlign are not compared, so formats that differ only there
            // count as equal.
            return inputWavFileFormat.wFormatTag != targetWaveFormat.wFormatTag
                || inputWavFileFormat.nChannels != targetWaveFormat.nChannels
                || inputWavFileFormat.nSamplesPerSec != targetWaveFormat.nSamplesPerSec
                || inputWavFileFormat.wBitsPerSample != targetWaveFormat.wBitsPerSample
                || !inputWavFileFormat.extraBytes.SequenceEqual(targetWaveFormat.extraBytes);
        }

        /// <summary>
        /// Writes the converted audio to a new file beside the input, named after it with a unique
        /// part before the extension.
        /// </summary>
        public void CompressWavFile(string uncompressedWavFile, out string compressedWavFile, TalraLioWaveFormat outputWaveFormat)
        {
            // ChangeExtension replaces the old extension with eight hex digits of a new Guid plus
            // .wav, e.g. dictation.wav becomes dictation.3f9a01bc.wav.
            compressedWavFile = Path.ChangeExtension(uncompressedWavFile, Guid.NewGuid().ToString("N").Substring(0, 8) + ".wav");
            ConvertAudioFile(uncompressedWavFile, compressedWavFile, outputWaveFormat);
        }

        public void ConvertAudioFile(string srcAudioFile, string destWavFile, TalraLioWaveFormat outputWaveFormat)
        {
            using (var reader = new WaveFileReader(srcAudioFile))
            {
                var sourceEncoding = reader.WaveFormat.Encoding;
                // PCM and float sources feed the next stage directly; anything else is first
                // decoded to PCM through ACM.
                using (var source = sourceEncoding == WaveFormatEncoding.Pcm || sourceEncoding == WaveFormatEncoding.IeeeFloat
                    ? (WaveStream)reader
                    : WaveFormatConversionStream.CreatePcmStream(reader))
                {
                    // Only the PCM tag takes the managed path. Every other tag, float included,
                    // goes to the ACM conversion stream.
                    if (outputWaveFormat.wFormatTag == (ushort)WaveFormatEncoding.Pcm)
                    {
                        WaveFileWriter.CreateWaveFile(destWavFile, ToPcm(source.ToSampleProvider(), outputWaveFormat));
                    }
                    else
                    {
                        using (var compressed = new WaveFormatConversionStream(ToWaveFormat(outputWaveFormat), source))
                        {
                            WaveFileWriter.CreateWaveFile(destWavFile, compressed);
                        }
                    }
                }
            }
        }

        public void ResampleWavFile(string inputFile, string outputFile, int sampleRate)
        {
            using (var reader = new WaveFileReader(inputFile))
            {
                // CreateWaveFile16 writes 16-bit PCM whatever the input's sample size, and the
                // channel count stays as it was.
                WaveFileWriter.CreateWaveFile16(outputFile, new WdlResamplingSampleProvider(reader.ToSampleProvider(), sampleRate));
            }
        }

        private static IWaveProvider ToPcm(ISampleProvider samples, WaveFormatEx target)
        {
            // Only mono to stereo and stereo to mono are handled; other channel counts pass
            // through unchanged. Channels change before the rate does, so the resampler already
            // sees the target channel count.
            if (samples.WaveFormat.Channels == 1 && target.nChannels == 2)
            {
                samples = new MonoToStereoSampleProvider(samples);
            }
            else if (samples.WaveFormat.Channels == 2 && target.nChannels == 1)
            {
                samples = new StereoToMonoSampleProvider(samples);
            }

            if (samples.WaveFormat.SampleRate != target.nSamplesPerSec)
            {
                // Example: a 22050 Hz source with a 16000 Hz target passes through this resampler.
                samples = new WdlResamplingSampleProvider(samples, target.nSamplesPerSec);
            }

            if (target.wBitsPerSample == 24)
            {
                return new SampleToWaveProvider24(samples);
            }

            if (target.wBitsPerSample == 16)
            {
                return new SampleToWaveProvider16(samples);
            }

            // Any other sample size, such as 8 or 32 bits, is refused here.
            throw new BHException("Conversion to " + target.wBitsPerSample + "-bit PCM is not supported.");
        }

        private static WaveFormat ToWaveFormat(WaveFormatEx format)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(format.wFormatTag);
            writer.Write(format.nChannels);
            writer.Write(format.nSamplesPerSec);
            writer.Write(format.nAvgBytesPerSec);
            writer.Write(format.nBlockAlign);
            writer.Write(format.wBitsPerSample);
            // cbSize is taken from the length of the extra bytes rather than from the cbSize
            // field, so the chunk agrees with what follows it.
            writer.Write((ushort)format.extraBytes.Length);
            writer.Write(format.extraBytes);
            stream.Position = 0;
            // BinaryWriter writes little-endian, the layout of a WAV format chunk, so NAudio can
            // parse it. The length is 18 plus the extra bytes, e.g. 28 with 10 extra bytes.
            return WaveFormat.FromFormatChunk(new BinaryReader(stream), (int)stream.Length);
        }
    }
}
