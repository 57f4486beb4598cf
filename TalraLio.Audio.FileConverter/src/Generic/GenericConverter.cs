/*
 * Converts an input audio file to WAV through the native generic converter, asking for 16-bit PCM
 * and writing beside the input with a .wav extension. The input must exist beforehand. Either a
 * nonzero result or a missing output file counts as failure and throws BHException, and the input
 * is deleted only after success. The password overload throws NotSupportedException.
 */
using System;
using System.IO;
using TalraLio.Core;
using TalraLio.NetCommon;

namespace TalraLio.Audio.FileConverter.Generic
{
    public class GenericConverter : IAudioConverter
    {
        private readonly IConversionImports _conversionImports;

        private readonly IFileAccessor _fileAccessor;

        private readonly IFileUtilities _fileUtilities;

        /// <summary>
        /// Sent to the native ConvertToWav as its output format argument.
        /// </summary>
        public const string Pcm16OutputFormat = "-pcm16";

        public GenericConverter()
            : this(new ConversionImports(), new FileAccessor(), new FileUtilities())
        {
        }

        public GenericConverter(IConversionImports conversionImports, IFileAccessor fileAccessor, IFileUtilities fileUtilities)
        {
            _conversionImports = conversionImports;
            _fileAccessor = fileAccessor;
            _fileUtilities = fileUtilities;
        }
         
        public string ConvertFile(string inputFile, string password)
        {
            throw new NotSupportedException();
        }

        public string ConvertFile(string inputFile)
        {
            // Get the output file, we basically just want the same filename as the input but with a .wav extension
            string wavFile = Path.ChangeExtension(inputFile, "wav");

            // Checked before the native call so a missing input gives a message naming the file
            // rather than a bare return code.
            if (!_fileAccessor.Exists(inputFile))
            {
                throw new BHException("ConvertToWav failed. The input file " + inputFile + " does not exist.");
            }

            int ret = -1;
            ret = _conversionImports.ConvertToWav(inputFile, wavFile, Pcm16OutputFormat);

            // Both the code and the file are checked: a zero result with no written .wav file
            // still fails, and the message then reports 0.
            if (ret != 0 || !_fileAccessor.Exists(wavFile))
            {
                throw new BHException("ConvertToWav failed : " + ret);
            }

            // Clean up the original file
            _fileUtilities.SafeDelete(inputFile);

            return wavFile;
        }

        public void Dispose()
        {  
        }
    }
}
