/*
 * Converts any input that Media Foundation can decode into a WAV file beside it. A reader from the
 * injected provider decodes the input, and the writer wrapper copies all of its samples into the
 * new file. The constructor requires all three collaborators to be non-null. The reader is
 * disposed right after writing, even when writing throws. Unlike the other converters, this one
 * leaves the input file in place, and its Dispose and finalizer do nothing.
 */
using System;
using TalraLio.Audio.FileConverter.Wrappers;
using TalraLio.Core;
using NAudio.Wave;

namespace TalraLio.Audio.FileConverter.MediaFoundation
{
    /// <summary>
    /// Media Foundation converter. Will convert any file type to WAV the system MF has registered codec for (see http://msdn.microsoft.com/en-gb/library/windows/desktop/ee663600.aspx) 
    /// </summary>
    public class MediaFoundationConverter : IAudioConverter
    {
        private readonly IFileAccessor _fileAccessor;
        private readonly IMediaFoundationReaderProvider _mediaFoundationReaderProvider;
        private readonly IWaveFileWriterWrapper _waveFileWriterWrapper;

        public MediaFoundationConverter(IFileAccessor fileAccessor, IMediaFoundationReaderProvider mediaFoundationReaderProvider, IWaveFileWriterWrapper waveFileWriterWrapper)
        {
            if (fileAccessor == null)
                throw new ArgumentNullException("fileAccessor");

            if (mediaFoundationReaderProvider == null)
                throw new ArgumentNullException("mediaFoundationReaderProvider");

            if (waveFileWriterWrapper == null)
                throw new ArgumentNullException("waveFileWriterWrapper");

            _fileAccessor = fileAccessor;
            _mediaFoundationReaderProvider = mediaFoundationReaderProvider;
            _waveFileWriterWrapper = waveFileWriterWrapper;
        }

        ~MediaFoundationConverter()
        {
            Dispose();
        }

        public string ConvertFile(string inputFile)
        {
            // An input named "talk.mp3" gives "talk.wav" in the same folder.
            var outputFile = System.IO.Path.ChangeExtension(inputFile, "wav");            

            // The using block closes the Media Foundation reader whether CreateWaveFile returns or
            // throws.
            using (var wavStream = _mediaFoundationReaderProvider.Create(inputFile))
            {
                _waveFileWriterWrapper.CreateWaveFile(outputFile, wavStream);
            }

            return outputFile;
        }

        public string ConvertFile(string inputFile, string password)
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
        }
    }
}
