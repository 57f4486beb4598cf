namespace TalraLio.Audio.Conversion.Apple
{
    /// <summary>
    /// Converts one kind of Apple audio file to a PCM WAV file. Both methods return false for a
    /// file the converter cannot read.
    /// </summary>
    public interface IFileConverter
    {
        bool CanConvertFile(string fileName);
        bool ConvertFile(string inputFileName, string pcmFileName);
    }
}
