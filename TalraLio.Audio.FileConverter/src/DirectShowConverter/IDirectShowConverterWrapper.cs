/*
 * Managed layer over the conversion calls: methods return nothing and take wave formats as byte
 * arrays. ConvertStreamToWav takes both a target and a source format for its COM IStream.
 */
namespace TalraLio.Audio.FileConverter.DirectShowConverter
{
    using System.Runtime.InteropServices.ComTypes;

    public interface IDirectShowConverterWrapper
    {
        void ConvertToWma(string audioInFilePath, string wmaOutFilePath);
        void ConvertToWav(string audioInFilePath, string wavOutFilePath);
        void ConvertToWav(string audioInFilePath, string wavOutFilePath, byte[] waveFormatEx);
        void ConvertStreamToWav(IStream stream, string wavFilePath, byte[] targetWaveFormatEx, byte[] sourceWaveFormatEx);
    }
}
