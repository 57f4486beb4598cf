/*
 * Contract that creates a media reader wrapper for a given file name.
 */
namespace TalraLio.Audio.FileConverter.Wrappers
{
    public interface IMediaFoundationReaderProvider
    {
        IMediaFoundationReaderWrapper Create(string filename);
    }
}
