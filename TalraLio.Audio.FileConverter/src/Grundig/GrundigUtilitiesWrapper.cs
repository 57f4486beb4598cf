/*
 * Binds the two exports of the native Grundig DSS library and exposes them only through explicit
 * IGrundigUtilitiesWrapper implementations, forwarding the arguments and returning the native code
 * unchanged.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace TalraLio.Audio.FileConverter.Grundig
{
    public class GrundigUtilitiesWrapper : IGrundigUtilitiesWrapper
    {
        private const string GrundigDssLibrary = "grundigdssutilities.dll";
         
        /// <summary>
        /// The WAV path is passed as a StringBuilder, which is marshalled as a writable buffer that
        /// the native side may change. The buffer's size is set by the caller's constructor.
        /// </summary>
        [DllImport(GrundigDssLibrary, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int ConvertDSSToWav(string dssFile, StringBuilder wavFile);

        [DllImport(GrundigDssLibrary, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int DecryptDSSToWav(string dssFile, StringBuilder wavFile, string password);

        int IGrundigUtilitiesWrapper.ConvertDSSToWav(string dssFile, StringBuilder wavFile)
        {
            return ConvertDSSToWav(dssFile, wavFile);
        }

        int IGrundigUtilitiesWrapper.DecryptDSSToWav(string dssFile, StringBuilder wavFile, string password)
        {
            return DecryptDSSToWav(dssFile, wavFile, password);
        }
    }
}
