/*
 * Binds three cdecl entry points of DirectShowConverter.dll through P/Invoke and exposes them only
 * through explicit IDirectShowConverterImports implementations, so callers such as
 * DirectShowConverterWrapper reach native code through the interface and can be handed a
 * substitute in tests. Each interface method forwards its arguments unchanged and returns the
 * native integer result. The caller supplies a StringBuilder together with its length so the
 * native side has a buffer to write error text into.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace TalraLio.Audio.FileConverter.DirectShowConverter
{
    public class DirectShowConverterImports : IDirectShowConverterImports
    {
        /// <summary>
        /// CharSet.Auto marshals the paths and the error buffer as Unicode on current Windows.
        /// Cdecl has to match how the native exports are declared, or the stack is left unbalanced
        /// after each call.
        /// </summary>
        [DllImport("DirectShowConverter.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        static extern int ConvertToWma(string audioInFilePath, string wmaFilePath, StringBuilder errorInformation, int errorInfoLength);

        [DllImport("DirectShowConverter.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        static extern int ConvertToWav(string audioInFilePath, string wavFilePath, IntPtr waveFormatEx, StringBuilder errorInformation, int errorInfoLength);

        [DllImport("DirectShowConverter.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        static extern int ConvertStreamToWav(IStream stream, int length, IntPtr inputWaveFormatEx, string wavFilePath, IntPtr outputWaveFormatEx, StringBuilder errorInformation, int errorInfoLength);

        /// <summary>
        /// Explicit implementation keeps these forwarders off the public surface of the class, so
        /// they are reachable only through the interface.
        /// </summary>
        int IDirectShowConverterImports.ConvertToWma(string audioInFilePath, string wmaFilePath, StringBuilder errorInformation, int errorInfoLength)
        {
            return ConvertToWma(audioInFilePath, wmaFilePath, errorInformation, errorInfoLength);
        }

        int IDirectShowConverterImports.ConvertToWav(string audioInFilePath, string wavFilePath, IntPtr waveFormatEx, StringBuilder errorInformation, int errorInfoLength)
        {
            return ConvertToWav(audioInFilePath, wavFilePath, waveFormatEx, errorInformation, errorInfoLength);
        }

        int IDirectShowConverterImports.ConvertStreamToWav(IStream stream, int length, IntPtr inputWaveFormatEx, string wavFilePath, IntPtr outputWaveFormatEx, StringBuilder errorInformation, int errorInfoLength)
        {
            return ConvertStreamToWav(stream, length, inputWaveFormatEx, wavFilePath, outputWaveFormatEx, errorInformation, errorInfoLength);
        }
    }
}
