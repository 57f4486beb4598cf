/*
 * Int-returning DSS-to-WAV calls that take the WAV file name as a StringBuilder; the second also
 * takes a password.
 */
namespace TalraLio.Audio.FileConverter.Grundig
{
    using System.Text;

    public interface IGrundigUtilitiesWrapper
    {
        int ConvertDSSToWav(string dssFile, StringBuilder wavFile);
        int DecryptDSSToWav(string dssFile, StringBuilder wavFile, string password);
    }
}
