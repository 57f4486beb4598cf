/*
 * Disposable contract that converts an input file, optionally with a password, and returns a
 * string.
 */
namespace TalraLio.Audio.FileConverter
{
    using System;

    public interface IAudioConverter : IDisposable
    {
        string ConvertFile(string inputFile);
        string ConvertFile(string inputFile, string password);
    }
}
