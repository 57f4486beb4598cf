using System;
using System.IO;
using System.Text;
using TalraLio.Audio.FileConverter.Wrappers;
using TalraLio.Core;
using TalraLio.Interop2.DssHeaderCtrl;
using TalraLio.NetCommon;

namespace TalraLio.Audio.FileConverter.Grundig
{
    /// <summary>
    /// Provides an interface to the C++ GrundigDSSUtilities DLL to convert a DSS file to a WAV file.
    /// </summary>
    public class GrundigUtilities : IGrundigUtilities
    {
        /// <summary>
        /// Codes returned by the native DSS library. Only 0 means success. GetErrorMessage maps
        /// these codes, and falls back to a generic message for any other value.
        /// </summary>
        private enum GrundigReturnCodes
        {
            NoError = 0, 
            FileAccessError, 
            InputFileError,
            OutputFileAccessError,
            GrundigConvLibraryNotFound,
            InvalidVendorDSS = 12,
            OutputFreqUnknown = 42,
            InvalidPassword = 77,
            NoDictationParts = 103,
            NoInfoParts = 104
        }

        private readonly IGrundigUtilitiesWrapper _grundigUtilitiesWrapper;
        private readonly IFileAccessor _fileAccessor;

        
        public GrundigUtilities():
            this(new GrundigUtilitiesWrapper(), new FileAccessor())
        {}                

        public GrundigUtilities(IGrundigUtilitiesWrapper grundigUtilitiesWrapper, IFileAccessor fileAccesor)
        {
            _grundigUtilitiesWrapper = grundigUtilitiesWrapper;
            _fileAccessor = fileAccesor;
        }

        /// <summary>
        /// Converts an unencrypted DSS file to uncompressed wav format
        /// </summary>
        /// <param name="dssFile">The input DSS file</param>
        /// <param name="wavFile">The resulting uncompressed WAV file</param>
        public void ConvertDSSToWavFile(string dssFile, string wavFile)
        {
            int ret = -1;
            try
            {
                // The buffer starts with the output path, and the native call receives that path
                // through it.
                StringBuilder sb = new StringBuilder(wavFile);
                ret = _grundigUtilitiesWrapper.ConvertDSSToWav(dssFile, sb);
                switch(ret)
                {
                    case (int)GrundigReturnCodes.NoError:
                        {
                            break;
                        }
                    default:
                        {
                            // This exception is caught just below and rewrapped as a BHException
                            // that carries only its message.
                            throw new Exception(GetErrorMessage(ret));
                        }
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                // Thread aborts are rethrown instead of being wrapped. Note that "throw ex" resets
                // the stack trace.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new BHException("ConvertDSSToWavFile failed with error: " + ex.Message);
            }
        }

        /// <summary>
        /// Resolves the error code from the converter
        /// </summary>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        private string GetErrorMessage(GrundigReturnCodes returnCode)
        {
            return GetErrorMessage((int)returnCode);
        }

        /// <summary>
        /// Resolves the error code from the converter
        /// </summary>
        /// <param name="ret"></param>
        /// <returns></returns>
        private string GetErrorMessage(int ret)
        {
            string message = string.Empty;
            switch (ret)
            {
                case (int)GrundigReturnCodes.GrundigConvLibraryNotFound:
                    message = Properties.Resources.GrundigConvLibraryNotFound;
                    break;
                case (int)GrundigReturnCodes.FileAccessError:
                    message = Properties.Resources.FileAccessError;
                    break;
                case (int)GrundigReturnCodes.InputFileError:
                    message = Properties.Resources.InputFileError;
                    break;
                case (int)GrundigReturnCodes.OutputFileAccessError:
                    message = Properties.Resources.OutputFileAccessError;
                    break;
                case (int)GrundigReturnCodes.InvalidVendorDSS:
                    message = Properties.Resources.InvalidVendorDSS;
                    break;
                case (int)GrundigReturnCodes.OutputFreqUnknown:
                    message = Properties.Resources.OutputFreqUnknown;
                    break;
                case (int)GrundigReturnCodes.InvalidPassword:
                    message = Properties.Resources.InvalidPassword;
                    break;
                case (int)GrundigReturnCodes.NoDictationParts:
                    message = Properties.Resources.NoDictationParts;
                    break;
                case (int)GrundigReturnCodes.NoInfoParts:
                    message = Properties.Resources.NoInfoParts;
                    break;
                default:
                    message = Properties.Resources.UnknownConversionError;
                    break;
            }
            return message;
        }

        /// <summary>
        /// Decrypts the dss file to wav format
        /// </summary>
        /// <param name="dssFile">The input DSS file</param>
        /// <param name="wavFile">The resulting uncompressed WAV file</param>
        /// <param name="password">The password to decrypt the file</param>
        private void DecryptDSSToWavFile(string dssFile, string wavFile, string password)
        {
            try
            {
                StringBuilder sb = new StringBuilder(wavFile);
                int ret = _grundigUtilitiesWrapper.DecryptDSSToWav(dssFile, sb, password);
                switch (ret)
                {
                    case (int)GrundigReturnCodes.NoError:
                        {
                            break;
                        }
                    default:
                        {
                            throw new Exception(GetErrorMessage(ret));
                        }
                }
            }
            catch (Exception ex)
            {
                throw new BHException(string.Format("DecryptDSSToWavFile failed for file '{0}', error: {1}", dssFile, ex.Message));
            }
        }

        /// <summary>
        /// Converts an unencrypted DSS file to uncompressed wav format
        /// </summary>
        /// <param name="dssFile">The input DSS file</param>
        /// <returns>the converted wav filename (dssfile name will have the extension replaced with wav)</returns>
        public string ConvertDSSToWavFile(string dssFile)
        {
            if (!_fileAccessor.Exists(dssFile))
            {
                throw new BHException("Error converting file: " + dssFile + ", file could not be found");
            }

            // The WAV file is written next to the DSS file. Any existing file with that name is
            // left to the native library to handle.
            string wavFile = Path.ChangeExtension(dssFile, ".wav");
            ConvertDSSToWavFile(dssFile, wavFile);
            return wavFile;
        }

        /// <summary>
        /// Converts an DSS file to uncompressed wav file with a given password
        /// </summary>
        /// <param name="dssFile">The input DSS file</param>
        /// <param name="password">The password to decryptthe file</param>
        /// <returns>the converted wav filename (dssfile name will have the extension replaced with wav)</returns>
        public string DecryptDSSToWavFile(string dssFile, string password)
        {
            if (!_fileAccessor.Exists(dssFile))
            {
                throw new BHException("Error converting file: " + dssFile + ", file could not be found");
            }

            string wavFile = Path.ChangeExtension(dssFile, ".wav");
            DecryptDSSToWavFile(dssFile, wavFile, password);
            return wavFile;
        }

        /// <summary>
        /// Gets the metadata from the DSS file
        /// </summary>
        /// <param name="dssFile">The DSS file</param>
        /// <returns></returns>     
        public DSSMetadata GetDSSMetadata(string dssFile)
        {
            var metadata = new DSSMetadata();

            if(!_fileAccessor.Exists(dssFile))
            {
                throw new BHException(dssFile + " can not be found");                
            }

            // Encryption is checked first because this COM header reader can only parse
            // unencrypted files.
            IDssFileHeaderSimple5 grundigHeader = (IDssFileHeaderSimple5)new DssFileHeaderSimpleClass();
            metadata.IsEncrypted = grundigHeader.IsEncrypted(dssFile) != 0;                     

            // Only read the header if the file is not encrypted as the Grundig DSS header interface can only handle unencrypted files
            if(!metadata.IsEncrypted)
            {
                // A return value of 0 means the file opened. Any other value makes the method
                // throw.
                if (grundigHeader.Open(dssFile, 0) == 0)
                {
                    metadata.Author = grundigHeader.Author;
                    metadata.Priority = grundigHeader.Worktype;
                    metadata.Workflow = grundigHeader.Group;
                    grundigHeader.Close();
                } else {
                    throw new BHException(string.Format("Unable to open DSS file {0} to read header information", dssFile));
                }
            // We can however still read the metadata from the file as the encryption only affects the dictation header area
            } else
            {
                // For encrypted files the header fields are read directly from fixed byte offsets:
                // Author is up to 16 bytes at 12, Priority up to 32 bytes at 596, and Workflow up
                // to 32 bytes at 628.
                grundigHeader = null;

                // If the file is encrypted we manually read through the file to get the header values as the 
                // DSS object only supports reading the header for unencrypted files
                using (var fs = File.OpenRead(dssFile))
                {
                    using (var reader = new BinaryReader(fs, Encoding.UTF8))
                    {
                        metadata.Author = ReadNullTerminatedString(reader, 12, 16);
                        metadata.Priority = ReadNullTerminatedString(reader, 596, 32);
                        metadata.Workflow = ReadNullTerminatedString(reader, 628, 32);
                        reader.Close();
                    }
                }
            }

            return metadata;
        }

        /// <summary>
        /// Reads at most length bytes, starting at offset, and stops at the first zero byte. Each
        /// byte is decoded by itself, so a multi-byte UTF-8 character does not come out intact.
        /// </summary>
        private string ReadNullTerminatedString(BinaryReader reader, long offset, int length)
        {
            var sb = new StringBuilder();
            reader.BaseStream.Seek(offset, SeekOrigin.Begin);
            var finished = false;
            for(int a = 0; a < length && !finished; a++)
            {
                // If the stream ends early, ReadBytes returns an empty array and indexing into it
                // throws.
                var readByte = reader.ReadBytes(1);
                if (readByte[0] != 0)
                {
                    sb.Append(Encoding.UTF8.GetString(readByte));
                } 
                else
                {
                    finished = true;
                }
            }
            return sb.ToString();
        }
    }
}
