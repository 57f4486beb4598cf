/*
 * Contract for reading wave formats from WAV files, WAV streams and BHF files, where the BHF
 * variants optionally take site data. It also ensures wave formats exist, holds a selected audio
 * quality string, and exposes the selected TalraLioWaveFormat read-only.
 */
namespace TalraLio.Audio.FileConverter
{
    using System.IO;

    using TalraLio.Audio.FileConverter.Structures;
    using TalraLio.Core;

    public interface IAudioCommon
    {
        T GetWavFormat<T>(string wavFile) where T : WaveFormatEx;
        T GetWavFormat<T>(Stream wavStream) where T : WaveFormatEx;
        T GetBHFWaveFormat<T>(string bhfFilePath) where T : WaveFormatEx, new();
        T GetBHFWaveFormat<T>(string bhfFilePath, SiteData siteData) where T : WaveFormatEx, new();
        void EnsureWavFormatsExists();
        string SelectAudioQuality { get; set; }
        TalraLioWaveFormat SelectedWaveFormat { get; }
    }
}
