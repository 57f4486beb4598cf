namespace TalraLio.Audio.FileConverter
{
    using System;
    using System.IO;
    using System.Text;
    using Microsoft.Win32;

    using TalraLio.Audio.FileConverter.Bhf;
    using TalraLio.Audio.FileConverter.Helper;
    using TalraLio.Audio.FileConverter.Structures;
    using TalraLio.Core;
    using TalraLio.Core.Wrappers;
    using TalraLio.NetCommon;

    /// <summary>
    /// Reads wave formats from WAV and BHF files, and the product's named formats from the
    /// per-user wave format list that the recorder control registers.
    /// </summary>
    public class AudioCommon : IAudioCommon
    {
        private const string WaveFormatsKey = "Software\\Microsoft\\Multimedia\\Audio\\Waveformats";

        private readonly IRegistryAccessor _registryAccessor;

        public static AudioCommon Instance { get; } = new AudioCommon(new RegistryAccessor());

        public AudioCommon(IRegistryAccessor registryAccessor)
        {
            _registryAccessor = registryAccessor;
        }

        /// <summary>
        /// The name of the registered wave format the recorder uses.
        /// </summary>
        public string SelectAudioQuality { get; set; }

        /// <summary>
        /// The registered format named by SelectAudioQuality, or null when there is none.
        /// </summary>
        public TalraLioWaveFormat SelectedWaveFormat
        {
            get
            {
                var value = string.IsNullOrEmpty(SelectAudioQuality) ? null : _registryAccessor.ReadBinary(Registry.CurrentUser, WaveFormatsKey, SelectAudioQuality);
                if (value == null || value.Length < WaveFormatEx.HeaderSize)
                {
                    return null;
                }

                var format = new TalraLioWaveFormat();
                using (var reader = new BinaryReader(new MemoryStream(value)))
                {
                    format.Read(reader);
                }

                return format;
            }
        }

        public T GetWavFormat<T>(string wavFile) where T : WaveFormatEx
        {
            using (var stream = File.OpenRead(wavFile))
            {
                return GetWavFormat<T>(stream);
            }
        }

        /// <summary>
        /// Reads the format chunk of a RIFF WAVE stream, from its current position. A 16-byte PCM
        /// chunk reads with cbSize 0.
        /// </summary>
        public T GetWavFormat<T>(Stream wavStream) where T : WaveFormatEx
        {
            var reader = new BinaryReader(wavStream, Encoding.ASCII);
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF" || Encoding.ASCII.GetString(reader.ReadBytes(8), 4, 4) != "WAVE")
            {
                throw new BHException("The stream is not a WAV file");
            }

            while (wavStream.Position + 8 <= wavStream.Length)
            {
                var chunkId = Encoding.ASCII.GetString(reader.ReadBytes(4));
                var chunkSize = reader.ReadInt32();
                if (chunkId == "fmt ")
                {
                    var chunk = reader.ReadBytes(chunkSize);
                    Array.Resize(ref chunk, Math.Max(chunk.Length, WaveFormatEx.HeaderSize));
                    var format = Activator.CreateInstance<T>();
                    format.Read(new BinaryReader(new MemoryStream(chunk)));
                    return format;
                }

                wavStream.Seek(chunkSize + (chunkSize & 1), SeekOrigin.Current);
            }

            throw new BHException("The WAV file has no format chunk");
        }

        public T GetBHFWaveFormat<T>(string bhfFilePath) where T : WaveFormatEx, new()
        {
            return GetBHFWaveFormat<T>(bhfFilePath, null);
        }

        public T GetBHFWaveFormat<T>(string bhfFilePath, SiteData siteData) where T : WaveFormatEx, new()
        {
            using (var bhfStream = new BhfAudioStream(bhfFilePath, true, siteData))
            {
                var format = new T();
                bhfStream.Seek(BhfAudioStream.WaveFormatStreamOffset, SeekOrigin.Begin);
                format.Read(new BinaryReader(bhfStream));
                return format;
            }
        }

        /// <summary>
        /// Registers the product's wave formats when they are missing.
        /// </summary>
        public void EnsureWavFormatsExists()
        {
            new WaveFormatRegistrationHelper(new MarshalWrapper(), _registryAccessor).RegisterWaveFormatsIfMissing();
        }
    }
}
