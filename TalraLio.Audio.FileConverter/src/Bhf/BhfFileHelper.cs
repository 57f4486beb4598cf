/*
 * Wraps the creation and one-shot queries of BHFFileClass COM objects. Create returns an unopened
 * object and Open returns an opened one; the caller owns both. GetLengthOfBhfFile and
 * IsPasswordProtected each create, open, query, close and release their own object. Site details
 * stored by SetEncryptionDetails are applied only in those two queries, before opening. Open and
 * both queries turn a COMException with one specific error code into an Exception titled "Site id
 * verification failure" and rethrow every other exception unchanged.
 */
namespace TalraLio.Audio.FileConverter.Bhf
{
    using System.IO;
    using System.Runtime.InteropServices;

    using TalraLio.Core;
    using TalraLio.Interop2;
    using System;

    /// <summary>
    /// This class is wrapper on COM object BHFCommandControl.BHFFile class
    /// </summary>
    public class BhfFileHelper : IBhfFileHelper
    {
        /// <summary>
        /// Stays null until SetEncryptionDetails is called; while it is null, both queries skip
        /// setting secure site details.
        /// </summary>
        private byte[] _siteId;
        private EncryptionMode _encryptionMode;

        /// <summary>
        /// The returned object has no file open yet; the caller must open or create one on it and
        /// later release it.
        /// </summary>
        public IBHCommand Create()
        {
            return new BHFFileClass();
        }

        public void SetEncryptionDetails(byte[] siteId, EncryptionMode encryptionMode)
        {
            this._siteId = siteId;
            this._encryptionMode = encryptionMode;
        }

        /// <summary>
        /// Does not apply the stored site details; on success, ownership of the opened object
        /// passes to the caller.
        /// </summary>
        public IBHCommand Open(string fileName)
        {
            try
            {
                IBHCommand file = new BHFFileClass();
                file.Open(fileName);
                return file;
            }
            catch (Exception exception)
            {
                if (exception is COMException)
                {
                    COMException comException = (COMException)exception;
                    if (comException.ErrorCode == -903872011)
                    {
                        throw new Exception("Site id verification failure", exception);
                    }
                }

                // Rethrowing with a plain throw keeps the original stack trace for all errors
                // other than the site id code.
                throw;
            }
        }

        /// <summary>
        /// Returns the dictation length of the BHF file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int GetLengthOfBhfFile(string fileName)
        {
            var length = 0;
            BHFFile bhfFile = new BHFFileClass();
            // Clears attributes such as read-only before the COM object opens the file. This call
            // is outside the try, so its exceptions skip the site id mapping.
            File.SetAttributes(fileName, FileAttributes.Normal);

            try
            {
                // Site details must be set before Open, and they are applied only when the object
                // supports IBHSecurity3.
                if (_siteId != null)
                {
                    var secureBhfFile = bhfFile as IBHSecurity3;
                    if (secureBhfFile != null)
                    {
                        secureBhfFile.SetSecureSiteDetails(_siteId, (int)_encryptionMode);
                    }
                }

                bhfFile.Open(fileName);
                bhfFile.GetLength(ref length);
                // Close is skipped if Open or GetLength throws; the finally block still releases
                // the COM object.
                bhfFile.Close();
            }
            catch (Exception exception)
            {
                if (exception is COMException)
                {
                    COMException comException = (COMException)exception;
                    if (comException.ErrorCode == -903872011)
                    {
                        throw new Exception("Site id verification failure", exception);
                    }
                }

                throw;
            }
            finally
            {
                // Runs on both success and failure, so every call frees the COM object it created.
                Marshal.ReleaseComObject(bhfFile);
                bhfFile = null;
            }
            return length;
        }

        public bool IsPasswordProtected(string filePath)
        {
            int result = 0;
            BHFFile bhfFile = new BHFFileClass();

            File.SetAttributes(filePath, FileAttributes.Normal);

            try
            {
                if (_siteId != null)
                {
                    var secureBhfFile = bhfFile as IBHSecurity3;
                    if (secureBhfFile != null)
                    {
                        secureBhfFile.SetSecureSiteDetails(_siteId, (int)_encryptionMode);
                    }
                }

                // If the object lacks IBHSecurity, the file is never opened, result stays 0 and
                // the method returns false.
                var bhParameter = bhfFile as IBHSecurity;
                if (bhParameter != null)
                {
                    bhfFile.Open(filePath);
                    bhParameter.GetPasswordProtected(ref result);
                    bhfFile.Close();
                }
            }
            catch (Exception exception)
            {
                if (exception is COMException)
                {
                    COMException comException = (COMException)exception;
                    if (comException.ErrorCode == -903872011)
                    {
                        throw new Exception("Site id verification failure", exception);
                    }
                }

                throw;
            }
            finally
            {
                Marshal.ReleaseComObject(bhfFile);
                bhfFile = null;
            }
            // Any nonzero value from GetPasswordProtected counts as protected.
            return result != 0;
        }

    }
}
