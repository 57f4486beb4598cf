/*
 * Int-returning DSS calls: one fills StringBuilders bounded by maxBufferSize and returns the job
 * number and priority as out values; the others convert to WAV or read the length as text.
 */
namespace TalraLio.Audio.FileConverter.Olympus
{
    using System.Text;

    public interface IOlympusImports
    {
        int GetDictationInfo(string dssFile, StringBuilder author, StringBuilder workTypeId, StringBuilder notes, int maxBufferSize, out int jobNumber, out byte priority);
        int ConvertDSSToWav(string dssFile, StringBuilder wavFile);
        int GetDictationLengthInfo(string dssFile, StringBuilder length, int maxBufferSize);
    }
}
