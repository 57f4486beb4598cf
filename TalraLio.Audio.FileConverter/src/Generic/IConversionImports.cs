/*
 * Int-returning conversion calls: one converts a file to WAV using an output format string, the
 * other converts AMR to WAV.
 */
namespace TalraLio.Audio.FileConverter.Generic
{
    public interface IConversionImports
    {
        int ConvertToWav(string aiffFile, string destWavFile, string outputFormat);
        int ConvertAmrToWav(string amrFile, string wavFile);
    }
}
