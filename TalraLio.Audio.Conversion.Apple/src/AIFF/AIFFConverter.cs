namespace TalraLio.Audio.Conversion.Apple.AIFF
{
    using System;
    using System.IO;
    using NAudio.Wave;

    /// <summary>
    /// Converts AIFF files to PCM WAV through NAudio's AIFF reader, which turns the big-endian
    /// samples into little-endian ones.
    /// </summary>
    public class AIFFConverter : IFileConverter
    {
        public bool CanConvertFile(string fileName)
        {
            try
            {
                using (new AiffFileReader(fileName))
                {
                    return true;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        public bool ConvertFile(string inputFileName, string pcmFileName)
        {
            if (!CanConvertFile(inputFileName))
            {
                return false;
            }

            using (var reader = new AiffFileReader(inputFileName))
            {
                WaveFileWriter.CreateWaveFile(pcmFileName, reader);
            }

            return true;
        }
    }
}
