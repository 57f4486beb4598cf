/*
 * Runs the Media Foundation, Grundig, generic, AMR and DirectShow converters against small classes
 * that implement their import interfaces. Those classes record the arguments they receive and
 * return a result code set by each test. The tests then check the paths and formats passed to the
 * imports, how result codes become BHException messages, and which files stay on disk. Each test
 * class instance works in its own temporary directory, which Dispose deletes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using NAudio.Wave;
using TalraLio.Audio.FileConverter.Bhf;
using TalraLio.Audio.FileConverter.DirectShowConverter;
using TalraLio.Audio.FileConverter.Generic;
using TalraLio.Audio.FileConverter.Grundig;
using TalraLio.Audio.FileConverter.MediaFoundation;
using TalraLio.Audio.FileConverter.Wrappers;
using TalraLio.Core;
using TalraLio.NetCommon;
using Xunit;

namespace TalraLio.Tests.Audio
{
    // The vendor codec DLLs and Media Foundation are Windows-only native code; the converters are
    // run here through the import seams they are given.
    public class ConverterSeamTests : IDisposable
    {
        private readonly string _dir = TestAudio.NewDirectory();

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Creates a one-byte file, so existence checks on the input pass.
        /// </summary>
        private string NewFile(string name)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, new byte[] { 1 });
            return path;
        }

        /// <summary>
        /// Serves 800 zero bytes, which is 400 samples of 8 kHz 16-bit mono, and records whether
        /// the converter disposed it.
        /// </summary>
        private class Reader : IMediaFoundationReaderWrapper
        {
            private readonly IWaveProvider _source = new RawSourceWaveStream(new MemoryStream(new byte[800]), new WaveFormat(8000, 16, 1));
            public WaveFormat WaveFormat => _source.WaveFormat;
            public int Read(byte[] buffer, int offset, int count) => _source.Read(buffer, offset, count);
            public bool Disposed;
            public void Dispose() => Disposed = true;
        }

        private class Provider : IMediaFoundationReaderProvider
        {
            /// <summary>
            /// Holds the path the converter asked to open. Create returns the same Reader every
            /// time, so the test can inspect it afterwards.
            /// </summary>
            public string Opened;
            public readonly Reader Reader = new Reader();
            public IMediaFoundationReaderWrapper Create(string filename) { Opened = filename; return Reader; }
        }

        /// <summary>
        /// Records the WAV path written into the StringBuilder and the password. DecryptDSSToWav
        /// goes through ConvertDSSToWav, so both calls return the same Result.
        /// </summary>
        private class Grundig : IGrundigUtilitiesWrapper
        {
            public int Result;
            public string WavFile, Password;
            public int ConvertDSSToWav(string dssFile, StringBuilder wavFile) { WavFile = wavFile.ToString(); return Result; }
            public int DecryptDSSToWav(string dssFile, StringBuilder wavFile, string password) { Password = password; return ConvertDSSToWav(dssFile, wavFile); }
        }

        private class Imports : IConversionImports
        {
            public int Result;
            /// <summary>
            /// Lets a test return a success code without creating the destination file, which keeps
            /// the check on the return code apart from the check on the output.
            /// </summary>
            public bool WritesOutput;
            public string OutputFormat;

            public int ConvertToWav(string aiffFile, string destWavFile, string outputFormat)
            {
                OutputFormat = outputFormat;
                if (WritesOutput) File.WriteAllBytes(destWavFile, new byte[0]);
                return Result;
            }

            /// <summary>
            /// Writes no file, so the AMR converter is judged on Result alone.
            /// </summary>
            public int ConvertAmrToWav(string amrFile, string wavFile) => Result;
        }

        private class DirectShow : IDirectShowConverterImports
        {
            public int Result, Length;
            public byte[] Format;

            public int ConvertToWma(string audioInFilePath, string wmaFilePath, StringBuilder errorInformation, int errorInfoLength) => Result;

            public int ConvertToWav(string audioInFilePath, string wavFilePath, IntPtr waveFormatEx, StringBuilder errorInformation, int errorInfoLength)
            {
                // Copies the 18 bytes of a WAVEFORMATEX, cbSize included, from the pointer. A zero
                // pointer, passed when no format is given, leaves Format null.
                Format = waveFormatEx == IntPtr.Zero ? null : new byte[18];
                if (Format != null) Marshal.Copy(waveFormatEx, Format, 0, 18);
                // Always supplies error text, so a failure message can be checked for it.
                errorInformation.Append("no codec");
                return Result;
            }

            public int ConvertStreamToWav(IStream stream, int length, IntPtr inputWaveFormatEx, string wavFilePath, IntPtr outputWaveFormatEx, StringBuilder errorInformation, int errorInfoLength)
            {
                // Records the stream length, then reuses ConvertToWav so the input format pointer
                // is captured the same way.
                Length = length;
                return ConvertToWav(null, wavFilePath, inputWaveFormatEx, errorInformation, errorInfoLength);
            }
        }

        [Fact]
        public void MediaFoundationReaderIsWrittenAsWav()
        {
            var provider = new Provider();
            // No file exists at this path, since Provider supplies the audio. Only the name
            // matters, and the output is expected beside it with a .wav extension.
            var input = Path.Combine(_dir, "talk.m4a");

            var output = new MediaFoundationConverter(new FileAccessor(), provider, new WaveFileWriterWrapper()).ConvertFile(input);

            Assert.Equal(input, provider.Opened);
            Assert.True(provider.Reader.Disposed);
            Assert.Equal(Path.Combine(_dir, "talk.wav"), output);
            // The written WAV holds exactly the 800 bytes served by Reader.
            using (var reader = new WaveFileReader(output)) Assert.Equal(800, reader.Length);
        }

        [Theory]
        [InlineData(0, null)]
        [InlineData(77, "password for the DSS file is not valid")]
        [InlineData(5, "unknown error")]
        public void GrundigResultCodesAreMapped(int result, string message)
        {
            var dss = NewFile("a.dss");
            var grundig = new Grundig { Result = result };
            var converter = new GrundigAudioConverter(new GrundigUtilities(grundig, new FileAccessor()));

            // A null message marks the success case, where result 0 returns the WAV path beside
            // the DSS file. Otherwise ConvertFile must throw with the text for that code: 77 for
            // an invalid password, any other code for an unknown error.
            if (message == null)
            {
                Assert.Equal(Path.Combine(_dir, "a.wav"), converter.DecryptAndConvertFile(dss, "pw"));
                Assert.Equal(Path.Combine(_dir, "a.wav"), grundig.WavFile);
                Assert.Equal("pw", grundig.Password);
            }
            else
            {
                Assert.Contains(message, Assert.Throws<BHException>(() => converter.ConvertFile(dss)).Message);
            }

            // A missing input throws, whatever result the imports would give.
            Assert.Throws<BHException>(() => converter.ConvertFile(Path.Combine(_dir, "missing.dss")));
        }

        [Theory]
        [InlineData("dss", false)]
        [InlineData("ds2", true)]
        public void GrundigMetadataIsReadFromTheHeader(string kind, bool encrypted)
        {
            // The test writes 3 in byte 0 for an encrypted file and 2 otherwise, the kind at
            // offset 1, and the author, priority and workflow text at offsets 12, 596 and 628.
            var header = new byte[700];
            header[0] = (byte)(encrypted ? 3 : 2);
            Encoding.ASCII.GetBytes(kind).CopyTo(header, 1);
            Encoding.ASCII.GetBytes("JSMITH").CopyTo(header, 12);
            Encoding.ASCII.GetBytes("URGENT").CopyTo(header, 596);
            Encoding.ASCII.GetBytes("LEGAL").CopyTo(header, 628);
            var dss = Path.Combine(_dir, "h." + kind);
            File.WriteAllBytes(dss, header);

            var metadata = new GrundigUtilities(new Grundig(), new FileAccessor()).GetDSSMetadata(dss);

            Assert.Equal(encrypted, metadata.IsEncrypted);
            Assert.Equal(new[] { "JSMITH", "URGENT", "LEGAL" }, new[] { metadata.Author, metadata.Priority, metadata.Workflow });
        }

        /// <summary>
        /// There are three cases. A zero result with an output file succeeds. A zero result with no
        /// output file is rejected by the generic converter but not by the AMR converter. A
        /// non-zero result is rejected by both.
        /// </summary>
        [Theory]
        [InlineData(0, true, true)]
        [InlineData(0, false, false)]
        [InlineData(3, true, false)]
        public void GenericAndAmrConvertersCheckTheImportResult(int result, bool writesOutput, bool succeeds)
        {
            var imports = new Imports { Result = result, WritesOutput = writesOutput };
            var aiff = NewFile("x.aiff");
            var amr = NewFile("y.amr");
            var generic = new GenericConverter(imports, new FileAccessor(), new FileUtilities());
            var amrConverter = new AmrToWavConverter(imports, new FileUtilities());

            if (succeeds)
            {
                Assert.Equal(Path.Combine(_dir, "x.wav"), generic.ConvertFile(aiff));
                // The generic converter asks the import for its 16-bit PCM output format.
                Assert.Equal(GenericConverter.Pcm16OutputFormat, imports.OutputFormat);
                Assert.Equal(Path.Combine(_dir, "y.wav"), amrConverter.ConvertFile(amr));
            }
            else
            {
                Assert.Throws<BHException>(() => generic.ConvertFile(aiff));
                // A zero result must not raise a BHException from the AMR converter, even though
                // no output file exists.
                Assert.Equal(result != 0, Record.Exception(() => amrConverter.ConvertFile(amr)) is BHException);
            }

            // The source is deleted only after a successful conversion.
            Assert.Equal(succeeds, !File.Exists(aiff));
        }

        [Fact]
        public void DirectShowGetsFormatsAndStreamLengthAndReportsFailures()
        {
            var imports = new DirectShow();
            var wrapper = new DirectShowConverterWrapper(imports);
            // Two non-zero bytes make the buffer distinctive, so the copy taken by the imports can
            // be compared with it.
            var format = new byte[18];
            format[0] = 1;
            format[4] = 0x40;

            wrapper.ConvertToWav("a.mp3", "a.wav", format);
            Assert.Equal(format, imports.Format);

            var wav = Path.Combine(_dir, "s.wav");
            // One second at 8 kHz gives 16000 audio bytes. These are imported into a BHF file,
            // which is then passed on as an IStream.
            TestAudio.WriteWav(wav, 8000);
            var bhf = new BhfFileHelper().Create();
            bhf.ImportFile(wav, Path.ChangeExtension(wav, "BHF"));
            bhf.Open(Path.ChangeExtension(wav, "BHF"));
            wrapper.ConvertStreamToWav((IStream)bhf, "s2.wav", null, format);
            // The length passed to the import covers the whole BHF stream: the 0x14 bytes before
            // the format, the 18-byte format and the 16000 audio bytes.
            Assert.Equal(0x14 + 18 + 16000, imports.Length);
            Assert.Equal(format, imports.Format);

            imports.Result = 5;
            // A non-zero result throws with both the return value and the error text. This call
            // gives no format, so a zero pointer is passed and Format is reset to null.
            var message = Assert.Throws<BHException>(() => wrapper.ConvertToWav("a.mp3", "a.wav")).Message;
            Assert.Contains("ReturnValue: 5", message);
            Assert.Contains("ErrorInfo: no codec", message);
            Assert.Null(imports.Format);
        }
    }
}
