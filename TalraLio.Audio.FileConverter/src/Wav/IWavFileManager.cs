/*
 * Contract covering BHF and WAV files: setting site encryption details, extracting WAV from BHF in
 * a target format, converting WAV to WMA, and resampling to a given rate.
 */
namespace TalraLio.Audio.FileConverter.Wav
{
    using TalraLio.Audio.FileConverter.Structures;
    using TalraLio.Core;

    public interface IWavFileManager
    {
        void SetEncryptionDetails(byte[] siteId, EncryptionMode encryptionMode);
        void ExtractWavFromBhfFile(string bhfFilePath, string wavFilePath, TalraLioWaveFormat targetWavFormat);
        void ConvertWavToWma(string wavFilePath, string wmaFilePath);
        void ReSampleFile(string pcmWavFilePath, string resampledFilePath, int samplerate);
    }
}
