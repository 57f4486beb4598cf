/*
 * Contract for checking whether an Apple audio file can be converted and for converting it to a
 * PCM file.
 */
namespace TalraLio.Audio.FileConverter.Apple
{
    public interface IAppleConverter
    {
        bool CanConvertFile(string filename);
        bool ConvertFile(string inputFileName, string PCMFileName);
    }
}
