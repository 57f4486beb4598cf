/*
 * Contract for turning a WAV file into a BHF file, with or without a target format. The BHF path
 * and dictation length come back as out values, and site encryption details are set separately.
 */
namespace TalraLio.Audio.FileConverter.Wav
{
    using TalraLio.Audio.FileConverter.Structures;
    using TalraLio.Core;

    public interface IWavToBhfConverter
    {
        void SetEncryptionDetails(byte[] siteId, EncryptionMode encryptionMode);
        void ConvertWavToBhf(string wavFile, out string bhfFile, out int dictationLength, TalraLioWaveFormat targetWaveFormat);
        void ConvertWavToBhf(string wavFile, out string bhfFile, out int dictationLength);
    }
}
