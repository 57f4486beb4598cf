/*
 * Contract for WAV work: converting other audio to WAV in a target format, compressing, resampling
 * to a sample rate and validating files.
 */
namespace TalraLio.Audio.FileConverter.Wav
{
    using TalraLio.Audio.FileConverter.Structures;

    public interface IWavConverter
    {
        void ConvertAudioFile(string srcAudioFile, string destWavFile, TalraLioWaveFormat outputWaveFormat);

        /// <summary>
        /// The path of the compressed file is returned as an out value.
        /// </summary>
        void CompressWavFile(string uncompressedWavFile, out string compressedWavFile, TalraLioWaveFormat outputWaveFormat);

        void ResampleWavFile(string inputFile, string outputFile, int sampleRate);

        void ValidateWavFile(string inputFile);

        bool IsPCMFormat(string wavFile);
        /// <summary>
        /// Compares an input file's format with a target format to decide whether conversion is
        /// needed.
        /// </summary>
        bool ConversionRequired(WaveFormatEx inputWavFileFormat, TalraLioWaveFormat targetWaveFormat);
    }
}
