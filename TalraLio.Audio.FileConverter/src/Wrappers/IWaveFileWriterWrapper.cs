/*
 * Contract for writing the audio from an NAudio IWaveProvider to a wave file at a given path.
 */
namespace TalraLio.Audio.FileConverter.Wrappers
{
    public interface IWaveFileWriterWrapper
    {
        void CreateWaveFile(string filename, NAudio.Wave.IWaveProvider wavStream);
    }
}
