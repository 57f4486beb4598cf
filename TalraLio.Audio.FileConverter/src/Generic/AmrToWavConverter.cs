/*
 * Converts an AMR file to a WAV file beside it through the native AMR import, then deletes the
 * input. The output path is the input path with its extension swapped, so "a/b.amr" yields
 * "a/b.wav". A nonzero native result throws BHException carrying the code and keeps the input
 * file. The password overload is not supported.
 */
using System;
using System.IO;
using TalraLio.Core;
using TalraLio.NetCommon;

namespace TalraLio.Audio.FileConverter.Generic
{
    public class AmrToWavConverter : IAudioConverter
    {
        private readonly IConversionImports _conversionImports;

        private readonly IFileUtilities _fileUtilities;

        public AmrToWavConverter() : this(new ConversionImports(), new FileUtilities())
        {
        }

        public AmrToWavConverter(IConversionImports conversionImports, IFileUtilities fileUtilities)
        {
            _conversionImports = conversionImports;
            _fileUtilities = fileUtilities;
        }

        public string ConvertFile(string amrFile)
        {            
            // ChangeExtension replaces only the last extension, so "x.tar.amr" becomes
            // "x.tar.wav".
            string wavFile = Path.ChangeExtension(amrFile, "wav");
                       
            // The input is deleted only after this returns zero; the delete is skipped whenever
            // the throw below runs.
            int ret = _conversionImports.ConvertAmrToWav(amrFile, wavFile);
            if (ret != 0)
            {
                throw new BHException("ConvertAmrToWav failed : " + ret);
            }

            // Clean up the original file
            _fileUtilities.SafeDelete(amrFile);

            return wavFile;
        }

        public string ConvertFile(string inputFile,  string password)
        {
            throw new NotSupportedException();
        } 

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
