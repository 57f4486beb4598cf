/*
 * Conversion entry points that return int status codes. Callers pass a StringBuilder and its
 * capacity, errorInfoLength, to receive error text. Wave formats travel as unmanaged pointers, and
 * the stream variant takes a COM IStream with an explicit length.
 */
namespace TalraLio.Audio.FileConverter.DirectShowConverter
{
    using System;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;

    public interface IDirectShowConverterImports
    {
        int ConvertToWma(string audioInFilePath, string wmaFilePath, StringBuilder errorInformation, int errorInfoLength);
        int ConvertToWav(string audioInFilePath, string wavFilePath, IntPtr waveFormatEx, StringBuilder errorInformation, int errorInfoLength);
        int ConvertStreamToWav(IStream stream, int length, IntPtr inputWaveFormatEx, string wavFilePath, IntPtr outputWaveFormatEx, StringBuilder errorInformation, int errorInfoLength);
    }
}
