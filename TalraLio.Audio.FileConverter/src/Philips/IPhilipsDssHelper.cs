/*
 * Contract for reading a number of bytes from a file in Try style, and for giving a custom
 * dpmWAVEFORMATEX.
 */
namespace TalraLio.Audio.FileConverter.Philips
{
    using TalraLio.Interop2;

    public interface IPhilipsDssHelper
    {
        bool TryReadBytesFromFile(string fileName, int bytesToRead, out byte[] buffer);
        dpmWAVEFORMATEX GetCustomAudioFormat();
    }
}
