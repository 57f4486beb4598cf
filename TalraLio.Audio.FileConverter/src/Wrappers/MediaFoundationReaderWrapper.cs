/*
 * Hides NAudio's MediaFoundationReader behind IMediaFoundationReaderWrapper so converters can be
 * tested without Media Foundation. Create opens the file in a new private wrapper, and that
 * wrapper forwards Read, WaveFormat and Dispose to the reader.
 */
using System.Diagnostics.CodeAnalysis;
using NAudio.Wave;

namespace TalraLio.Audio.FileConverter.Wrappers
{
    [ExcludeFromCodeCoverage]
    public class MediaFoundationReaderProvider : IMediaFoundationReaderProvider
    {
        public IMediaFoundationReaderWrapper Create(string filename)
        {
            return new MediaFoundationReaderWrapper(filename);
        }

        [ExcludeFromCodeCoverage]
        class MediaFoundationReaderWrapper : IMediaFoundationReaderWrapper
        {
            readonly WaveStream _wavStream;

            internal MediaFoundationReaderWrapper(string filename)
            {
                // The reader opens the file here, so a file Media Foundation cannot open fails at
                // Create rather than at the first Read.
                _wavStream = new MediaFoundationReader(filename);
            }

            public int Read(byte[] buffer, int offset, int count)
            {
                return _wavStream.Read(buffer, offset, count);
            }

            public WaveFormat WaveFormat 
            { 
                get
                {
                    return _wavStream.WaveFormat;
                }
            }

            public void Dispose()
            {
                // Releases the Media Foundation reader and the file it opened.
                _wavStream.Dispose();
            }
        }
    }
}
