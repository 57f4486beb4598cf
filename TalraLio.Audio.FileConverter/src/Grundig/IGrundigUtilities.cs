/*
 * Contract for DSS files: converting to WAV at a given path or a returned path, decrypting with a
 * password, and reading DSSMetadata.
 */
namespace TalraLio.Audio.FileConverter.Grundig
{
    using TalraLio.Core;
    
    public interface IGrundigUtilities
    {
        void ConvertDSSToWavFile(string dssFile, string wavFile);
        string ConvertDSSToWavFile(string dssFile);
        string DecryptDSSToWavFile(string dssFile, string password);
        DSSMetadata GetDSSMetadata(string dssFile);
    }
}
