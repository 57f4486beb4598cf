/*
 * Places NAudio's WaveFileWriter.CreateWaveFile, which reads the provider until it is exhausted
 * into a new WAV file, behind a mockable interface.
 */
using System.Diagnostics.CodeAnalysis;
using NAudio.Wave;

namespace TalraLio.Audio.FileConverter.Wrappers
{
    [ExcludeFromCodeCoverage]
    public class WaveFileWriterWrapper : IWaveFileWriterWrapper
    {
        public void CreateWaveFile(string filename, IWaveProvider wavStream)
        {
             WaveFileWriter.CreateWaveFile(filename, wavStream);
        }
    }
}
