/*
 * Converts generated WAV files to BHF with WavToBhfConverter and reads them back through
 * BhfStreamProvider. The tests check the stored format, the reported length, which files stay on
 * disk, and that encrypted output opens only with the same site details. The converter is built
 * with a ReleaseRecorder, so the COM objects it releases can be counted. ReadAudio skips the
 * format header so the audio bytes can be compared with those written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using TalraLio.Audio.FileConverter;
using TalraLio.Audio.FileConverter.Bhf;
using TalraLio.Audio.FileConverter.Structures;
using TalraLio.Audio.FileConverter.Wav;
using TalraLio.Core;
using TalraLio.Interop2;
using Xunit;

namespace TalraLio.Tests.Audio
{
    // A BhfAudioStream is not disposed here: its Dispose releases the BHF object through Marshal,
    // which under Mono accepts only Mono's own COM wrappers, not the stand-in.
    public class WavToBhfTests : IDisposable
    {
        private readonly string _dir = TestAudio.NewDirectory();
        private readonly ReleaseRecorder _marshal = new ReleaseRecorder();

        public void Dispose() => Directory.Delete(_dir, true);

        private WavToBhfConverter NewConverter() =>
            new WavToBhfConverter(new WavConverter(), AudioCommon.Instance, new FileUtilities(), new BhfFileHelper(), _marshal, new FileAccessor());

        private static byte[] ReadAudio(BhfAudioStream stream)
        {
            // Audio starts after the fixed offset plus the variable format size. Everything from
            // there to the end is audio, and the read must return it in a single call.
            stream.Seek(BhfAudioStream.WaveFormatStreamOffset + stream.GetWavFormatSize(), SeekOrigin.Begin);
            var audio = new byte[stream.Length - stream.Position];
            Assert.Equal(audio.Length, stream.Read(audio, 0, audio.Length));
            return audio;
        }

        [Fact]
        public void WavBecomesBhfReadBackAsAudio()
        {
            var wav = Path.Combine(_dir, "dictation.wav");
            var audio = TestAudio.WriteWav(wav, 16000);

            NewConverter().ConvertWavToBhf(wav, out var bhf, out var length);

            Assert.Equal(Path.ChangeExtension(wav, "BHF"), bhf);
            Assert.False(File.Exists(wav));
            // One second of 16 kHz audio is reported as 1000, and the converter's BHF object is
            // released exactly once.
            Assert.Equal(1000, length);
            Assert.IsType<BHFFileClass>(Assert.Single(_marshal.Released));
            var stream = (BhfAudioStream)new BhfStreamProvider().Open(bhf);
            // 18 bytes is the size of a WAVEFORMATEX including its cbSize field.
            Assert.Equal(18, stream.GetWavFormatSize());
            var format = stream.GetWavFormat();
            Assert.Equal(new[] { 1, 1, 16000, 16 }, new[] { format.wFormatTag, format.nChannels, format.nSamplesPerSec, format.wBitsPerSample });
            Assert.Equal(0, stream.Position);
            Assert.False(stream.IsPasswordProtected());
            Assert.False(stream.IsEncrypted());
            // A stream without a password accepts any password without throwing.
            stream.CheckPassword("any");
            Assert.Equal(audio, ReadAudio(stream));
        }

        [Theory]
        [InlineData(16000, false)]
        [InlineData(8000, true)]
        public void TargetFormatIsConvertedToWhenItDiffers(int targetRate, bool converted)
        {
            var wav = Path.Combine(_dir, "dictation.wav");
            TestAudio.WriteWav(wav, 16000);
            var target = new TalraLioWaveFormat { wFormatTag = 1, nChannels = 1, nSamplesPerSec = targetRate, nAvgBytesPerSec = targetRate * 2, nBlockAlign = 2, wBitsPerSample = 16 };

            // A target equal to the source format takes the path that consumes the WAV. A
            // different rate makes a converted copy instead. In the expected list, OrderBy puts
            // dictation.wav first because false sorts before true.
            NewConverter().ConvertWavToBhf(wav, out var bhf, out var length, target);

            // Resampling from 16 kHz to 8 kHz may shorten the reported length slightly, hence the
            // range rather than an exact value.
            Assert.InRange(length, 990, 1000);
            Assert.Equal(targetRate, ((BhfAudioStream)new BhfStreamProvider().Open(bhf)).GetWavFormat().nSamplesPerSec);
            // A converted file leaves the caller's WAV in place and no temporary WAV behind.
            Assert.Equal(converted ? new[] { "dictation.wav", Path.GetFileName(bhf) } : new[] { "dictation.BHF" },
                Directory.GetFiles(_dir).Select(Path.GetFileName).OrderBy(n => n != "dictation.wav"));
        }

        [Theory]
        [InlineData(EncryptionMode.Site)]
        [InlineData(EncryptionMode.Department)]
        public void EncryptedBhfOpensOnlyWithItsSiteDetails(EncryptionMode mode)
        {
            var wav = Path.Combine(_dir, "secret.wav");
            var audio = TestAudio.WriteWav(wav, 8000);
            // Department mode is given a 4-byte site id. Site mode is given a 32-byte one made
            // from a fresh GUID's hex digits.
            var siteId = mode == EncryptionMode.Department ? new byte[] { 9, 8, 7, 6 } : Encoding.UTF8.GetBytes(Guid.NewGuid().ToString("N"));
            var converter = NewConverter();
            converter.SetEncryptionDetails(siteId, mode);

            converter.ConvertWavToBhf(wav, out var bhf, out _);

            // The bytes after the 0x14-byte header and the 18-byte format must differ from the
            // plain audio, which shows the audio was stored encrypted.
            Assert.NotEqual(audio, File.ReadAllBytes(bhf).Skip(0x14 + 18).ToArray());
            var provider = new BhfStreamProvider();
            provider.SetEncryptionDetails(siteId, mode);
            var stream = (BhfAudioStream)provider.Open(bhf);
            Assert.True(stream.IsEncrypted());
            Assert.Equal(audio, ReadAudio(stream));
            // A helper with no site details refuses the file with this exact message.
            Assert.Equal("Site id verification failure", Assert.Throws<Exception>(() => new BhfFileHelper().Open(bhf)).Message);
        }
    }
}
