/*
 * Adapts IGrundigUtilities to IAudioConverter. ConvertFile delegates to the unencrypted DSS-to-WAV
 * conversion and returns the produced path. Encrypted files go through DecryptAndConvertFile
 * instead, because the password overload of ConvertFile throws NotSupportedException. The class
 * holds no unmanaged resources of its own, so its dispose pattern only sets a flag, whether
 * reached from Dispose or from the finalizer.
 */
using System;
using TalraLio.Audio.FileConverter.Wrappers;
using TalraLio.Core;

namespace TalraLio.Audio.FileConverter.Grundig
{
    public class GrundigAudioConverter : IAudioConverter
    {
        private readonly IGrundigUtilities _grundigUtilities;

        public GrundigAudioConverter()
            : this(new GrundigUtilities())
        {
        }

        /// <summary>
        /// Set by either dispose path. Nothing is released, so repeated calls have no further
        /// effect.
        /// </summary>
        bool disposed = false;
        
        public GrundigAudioConverter(IGrundigUtilities grundigUilities)
        {
            _grundigUtilities = grundigUilities;
        }

        public string ConvertFile(string inputFile)
        {
            return _grundigUtilities.ConvertDSSToWavFile(inputFile);
        }

        public string ConvertFile(string inputFile, string password)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Decrypts the dss file then converts the resulting audio file to wav format
        /// </summary>
        /// <param name="inputFile">The dss input file</param>
        /// <param name="password">The password to decrypt the file</param>
        /// <returns></returns>
        public string DecryptAndConvertFile(string inputFile, string password)
        {
            return _grundigUtilities.DecryptDSSToWavFile(inputFile, password);
        }
         
        // Dispose() calls Dispose(true)
        public void Dispose()
        {
            // Runs the same path as the finalizer with disposing true; suppressing finalization
            // afterwards stops the finalizer from repeating it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }  

        /// <summary>
        /// Both branches are empty, so the disposing flag changes nothing here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {                   
                } 
            }

            disposed = true;         
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~GrundigAudioConverter()
        {
            Dispose(false);
        }      
    }
}
