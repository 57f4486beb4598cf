using System;
using System.IO;
using System.Threading;
using TalraLio.Audio.FileConverter.Bhf;
using TalraLio.Audio.FileConverter.Structures;
using TalraLio.Core;
using TalraLio.Core.Wrappers;
using TalraLio.Interop2;
using TalraLio.NetCommon;

namespace TalraLio.Audio.FileConverter.Wav
{
    /// <summary>
    /// Wraps a WAV file, optionally recompressed to a target format, into a BHF file through a COM
    /// helper, applying site encryption details when they have been set.
    /// </summary>
    public class WavToBhfConverter : IWavToBhfConverter
    {
        private byte[] _siteId;
        private EncryptionMode _encryptionMode;
        /// <summary>
        /// Static, so every instance shares it and only one BHF COM import runs at a time in the
        /// process.
        /// </summary>
        private static readonly object _lock = new object();

        private readonly IWavConverter _wavConverter;
        private readonly IAudioCommon _audioCommon;
        private readonly IFileUtilities _fileUtilities;
        private readonly IBhfFileHelper _bhfFileHelper;
        private readonly IMarshal _marshalWrapper;
        private readonly IFileAccessor _fileAccessor;

        public WavToBhfConverter()
            : this(new WavConverter(), AudioCommon.Instance, new FileUtilities(), new BhfFileHelper(), new MarshalWrapper(), new FileAccessor())
        {
        }

        public WavToBhfConverter(IWavConverter wavConverter, IAudioCommon audioCommon, IFileUtilities fileUtilities, IBhfFileHelper bhfFileHelper, IMarshal marshalWrapper, IFileAccessor fileAccessor)
        {
            _wavConverter = wavConverter;
            _audioCommon = audioCommon;
            _fileUtilities = fileUtilities;
            _bhfFileHelper = bhfFileHelper;
            _marshalWrapper = marshalWrapper;
            _fileAccessor = fileAccessor;
        }

        /// <summary>
        /// Applies to every later conversion on this instance. A null siteId leaves the BHF file
        /// unencrypted.
        /// </summary>
        public void SetEncryptionDetails(byte[] siteId, EncryptionMode encryptionMode)
        {
            _siteId = siteId;
            _encryptionMode = encryptionMode;          
        }

        /// <summary>
        /// Converts a wav file to bhf format
        /// </summary>
        /// <param name="wavFile">The waveform file to convert</param>
        /// <param name="bhfFile">Output:The converted filename with BHF extension</param>
        /// <param name="dictationLength">Output: Length of resulting file</param>
        public void ConvertWavToBhf(string wavFile, out string bhfFile, out int dictationLength)
        {
            ConvertWavToBhf(wavFile, out bhfFile, out dictationLength, null);
        }

        /// <summary>
        /// Converts a wav file to bhf format
        /// </summary>
        /// <param name="wavFile">The waveform file to convert</param>
        /// <param name="bhfFile">Output: The converted filename with BHF extension</param>
        /// <param name="dictationLength">Output: Length of resulting file</param>
        /// <param name="targetWaveFormat">The target bhf file format</param>
        public void ConvertWavToBhf(string wavFile, out string bhfFile, out int dictationLength, TalraLioWaveFormat targetWaveFormat)
        {
            // Validation runs before any temporary file is made, so a rejected input leaves
            // nothing behind.
            _wavConverter.ValidateWavFile(wavFile);

            if (targetWaveFormat != null)
            {
                var existingWaveFormat = _audioCommon.GetWavFormat<TalraLioWaveFormat>(wavFile);

                // Must come before ConversionRequired, because it can change the target sample
                // rate and so make the two formats compare equal.
                UpdateTalraLioWaveFormat(targetWaveFormat, existingWaveFormat);

                if (_wavConverter.ConversionRequired(existingWaveFormat, targetWaveFormat))
                {
                    // Starts empty so that the finally block skips the delete when CompressWavFile
                    // throws before assigning a path.
                    var tempWavFile = string.Empty;
                    try
                    {
                        _wavConverter.CompressWavFile(wavFile, out tempWavFile, targetWaveFormat);
                        // CreateBHFFile deletes its input on success, so the temporary file often
                        // no longer exists by the time the finally block runs.
                        CreateBHFFile(tempWavFile, out bhfFile, out dictationLength);
                    }
                    finally
                    {
                        if(!string.IsNullOrEmpty(tempWavFile) && _fileAccessor.Exists(tempWavFile))
                        {
                            _fileAccessor.Delete(tempWavFile);
                        }
                    }
                }
                else
                {
                    // In this branch and the one below, the caller's WAV file is the input, and
                    // CreateBHFFile deletes it once the BHF file is made.
                    CreateBHFFile(wavFile, out bhfFile, out dictationLength);
                }
            }
            else
            {
                CreateBHFFile(wavFile, out bhfFile, out dictationLength);
            }
        }

        /// <summary>
        /// When both formats are tag 57357 with a 10-byte extra block, the target keeps the source
        /// sample rate. For example, a 16000 Hz source turns an 8000 Hz target into 16000 Hz.
        /// </summary>
        private static void UpdateTalraLioWaveFormat(TalraLioWaveFormat targetWaveFormat, TalraLioWaveFormat bhWavFormat)
        {
            if(targetWaveFormat.wFormatTag == 57357 && targetWaveFormat.cbSize == 10
                && bhWavFormat.wFormatTag == 57357 && bhWavFormat.cbSize == 10)
            {
                targetWaveFormat.nSamplesPerSec = bhWavFormat.nSamplesPerSec;
            }
        }

        /// <summary>
        /// Creates the BHF containing the converted data when dictation length is needed
        /// </summary>
        /// <param name="wavFile">The seed filename - extension will be changed to BHF automatically</param>
        /// <param name="bhfFile">The resulting file</param>
        /// <param name="refLength">The length of the dictation</param>
        private void CreateBHFFile(string wavFile, out string bhfFile, out int refLength)
        {
            try
            {
                // The BHF file sits next to the input with only the extension changed. For
                // example, C:\in\a.wav becomes C:\in\a.BHF.
                bhfFile = Path.ChangeExtension(wavFile, "BHF");
                refLength = 0;

                // Delete the output file (this is required to make sure that we don't create corrupted when the input file doesn't exist.
                _fileUtilities.SafeDelete(bhfFile);

                var bhCommand = _bhfFileHelper.Create();

                lock (_lock)
                {
                    try
                    {
                        if (_siteId != null)
                        {
                            // Encryption is applied only when the COM object supports
                            // IBHSecurity3. Otherwise the file is written without it, with no
                            // error.
                            var security = bhCommand as IBHSecurity3;
                            if (security != null)
                            {
                                security.SetSecureSiteDetails(_siteId, Convert.ToInt32(_encryptionMode));
                            }
                        }

                        // Open and GetLength read back the file that was just written, so they
                        // must come after ImportFile. Close releases it before the input is
                        // deleted.
                        bhCommand.ImportFile(wavFile, bhfFile);
                        bhCommand.Open(bhfFile);
                        bhCommand.GetLength(ref refLength);
                        bhCommand.Close();

                        // The input WAV file is deleted only after a successful import and length
                        // read. On any failure it is kept.
                        _fileUtilities.SafeDelete(wavFile);
                    }
                    finally
                    {
                        // Releases the COM object inside the lock, whether or not the import
                        // succeeded.
                        _marshalWrapper.FinalReleaseComObject(bhCommand);
                    }
                }
            }  
            catch (ThreadAbortException)
            {
                // Rethrown as is so that a thread abort is not wrapped as a conversion failure.
                throw;
            }
            catch (Exception ex)
            {
                throw new BHException("ConvertWavFile failed for file: " + wavFile + " with " + ex.Message, ex);
            }
        }
    }
}
