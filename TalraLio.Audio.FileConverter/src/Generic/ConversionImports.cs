/*
 * Declares P/Invoke bindings to two native converter DLLs and forwards the IConversionImports
 * calls to them unchanged, returning the native integer result, where callers treat zero as
 * success.
 */
using System;
using System.Runtime.InteropServices;

namespace TalraLio.Audio.FileConverter.Generic
{
    public class ConversionImports : IConversionImports
    {
        /// <summary>
        /// Strings are marshalled as ANSI here but as Auto for the AMR import. SetLastError keeps
        /// the native last-error code readable through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("GenericConverterDll.dll", CharSet = CharSet.Ansi, SetLastError=true)]
        public static extern int ConvertToWav(String aiffFile, String destWavFile, String outputFormat);

        [DllImport("AMRConverter.dll", CharSet = CharSet.Auto, SetLastError=true)]
        public static extern int ConvertAmrToWav(string amrFile, string wavFile);

        int IConversionImports.ConvertToWav(string aiffFile, string destWavFile, string outputFormat)
        {
            return ConvertToWav(aiffFile, destWavFile, outputFormat);
        }

        int IConversionImports.ConvertAmrToWav(string amrFile, string wavFile)
        {
            return ConvertAmrToWav(amrFile, wavFile);
        }
    }
}
