/*
 * Contract for a BHF file stream that exposes its underlying COM IStream. It also reads the
 * stream's wave format and handles password protection, password checks and encryption status.
 */
namespace TalraLio.Audio.FileConverter.Bhf
{
    using System.Runtime.InteropServices.ComTypes;

    using TalraLio.Audio.FileConverter.Structures;

    public interface IBhfAudioStream
    {
        IStream NativeStream { get; }
        TalraLioWaveFormat GetWavFormat();
        bool IsPasswordProtected();
        void CheckPassword(string password);
        bool IsEncrypted();
    }
}
