/*
 * Contract for converting a BHF file into a 16-bit PCM WAV file, reporting success as a bool.
 */
namespace TalraLio.Audio.FileConverter.Bhf
{
    public interface IBhfFileConverter
    {
        bool ConvertTo16BitPCM(string bhfFilePath, string wavFilePath);
    }
}
