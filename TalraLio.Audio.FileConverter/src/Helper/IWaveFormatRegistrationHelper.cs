/*
 * Contract for registering wave formats when they are not already present.
 */
namespace TalraLio.Audio.FileConverter.Helper
{
    using TalraLio.Audio.FileConverter.Structures;

    public interface IWaveFormatRegistrationHelper
    {
        void RegisterWaveFormatsIfMissing();
    }
}
