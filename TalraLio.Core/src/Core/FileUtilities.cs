using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using TalraLio.Core.Wrappers;
using TalraLio.NetCommon;
using System.Collections.Specialized;
using System.Collections.Generic;


namespace TalraLio.Core
{
	/// <summary>
	/// Collection of utilities to make interacting with the File System a little easier.
	/// </summary>
	public class FileUtilities : IFileUtilities
	{
        /// <summary>
        /// Extensions are compared after lower-casing, so entries here must be lower case and
        /// include the leading period.
        /// </summary>
        public static StringCollection ApprovableFileExtensions = new StringCollection { ".txt", ".rtf", ".doc", ".docx", ".pdf" };
        public static List<int> ApprovableAuxiliaryFileTypes = new List<int> { 0, 1 };
        public static IFileAccessor FileAccessor = new FileAccessor();
        public static IEnvironmentWrapper EnvironmentWrapper = new EnvironmentWrapper();
        public static IFileVersionInfoCreator FileVersionInfoFactory = new FileVersionInfoCreator();

        [DllImport("ole32.dll")]
        private static extern int StgIsStorageFile([MarshalAs(UnmanagedType.LPWStr)] String pwcsName);

        /// <summary>
        /// "RIFF", a four-byte length, then "WAVE": the first 12 bytes of a WAV file.
        /// </summary>
        private const int WAV_FILE_HEADER_SIZE = 12;
		/// <summary>
		/// Removes all the files contained in 'dir' and goes on to remove any subdirectories.
		/// </summary>
		/// <remarks>
		/// Will remove all files that are read only or have had their attributes set to normal for deletion,
		/// finally the parent directory will have its attributes set to normal before being deleted.
		/// </remarks>
		public static void DeleteDirectoryTree(string dir)
		{
            // A missing directory is a no-op rather than an error.
            if (!Directory.Exists(dir))
                return;

			DirectoryInfo parent = new DirectoryInfo(dir);
			
			//we need to remove all the files before we can delete this folder
			//first remove any subdirectories, calling recursively 
			//subdirectories will delete their own sub folders as necessary and then themselves
			DirectoryInfo[] subdirs = parent.GetDirectories();
			// Children are removed first because Directory.Delete without recursion fails on a
			// non-empty directory.
			foreach (DirectoryInfo di in subdirs)
			{
				DeleteDirectoryTree(di.FullName);
			}
			
			//with all sub directories removed, we need to remove the others files from this directory
			//before deleting this directory
			FileInfo[] dirFiles = parent.GetFiles();
			
			foreach (FileInfo dirFile in dirFiles)
			{
				// Clearing attributes first lets read-only files be deleted; File.Delete throws on
				// them otherwise.
				File.SetAttributes(dirFile.FullName, FileAttributes.Normal);
				File.Delete(dirFile.FullName);
			}
			
			//our directory should now be empty of all files and sub directories, so we can remove it now
			File.SetAttributes(dir, FileAttributes.Normal);

            Directory.Delete(dir);
		}

		/// <summary>
		/// Returns the root name such as "D:\" of the fixed, ready drive with the most free space,
		/// or an empty string if none has any free space.
		/// </summary>
		public static string GetDriveWithMostFreeSpace()
		{
			long maxSpace = 0;
			string drive = "";
			DriveInfo[] drives = DriveInfo.GetDrives();
			foreach (DriveInfo dInfo in drives)
			{
				//only check fixed (not cd rom) drives which are ready
				if (dInfo.IsReady == true && dInfo.DriveType == DriveType.Fixed)
				{
					// Strict comparison keeps the first drive found when two have equal free
					// space.
					if (dInfo.AvailableFreeSpace > maxSpace)
					{
						maxSpace = dInfo.AvailableFreeSpace;
						drive = dInfo.Name;
					}
				}
			}
			return drive;
		}

        public static bool IsStructuredStorageFile(string filePath)
        {
            // StgIsStorageFile returns S_OK (0) only for a compound file; S_FALSE and error codes
            // both count as not structured storage.
            if (StgIsStorageFile(filePath) == 0)
            {
                return true;
            }
            else
                return false;
        }

        public static void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        /// <summary>
        /// Every invalid character becomes '-', so "a:b?.txt" gives "a-b-.txt"; the length never
        /// changes.
        /// </summary>
        public static string ReplaceIllegalFileNameCharacters(string fileName)
        {
            string returnValue = fileName;

            char[] illegalChars = Path.GetInvalidFileNameChars();

            foreach (char c in illegalChars)
            {
                returnValue = returnValue.Replace(c, '-');
            }

            return returnValue;
        }

        /// <summary>
        /// Expects the extension without its period, e.g. "docx"; ".docx" fails the period check.
        /// </summary>
        public static bool IsValidFileExtension(string newExtension, out string message)
        {
            bool valid = true;
            //reset the message
            message = "";

            if (string.IsNullOrEmpty(newExtension))
            {
                message = "The specified file extension must not be empty.";
                valid = false;
            }
            else if (newExtension.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                message = "The specified file extension must not contain invalid charactors.\n";
                message += "Invalid character: '" + newExtension[newExtension.IndexOfAny(Path.GetInvalidFileNameChars())] + "'";
                valid = false;
            }
            else if (newExtension.Contains("."))
            {
                message = "The specified file extension must not contain a period after the first character.";
                valid = false;
            }
            return valid;

        }

        public static bool DoesProgramFileExist(string relativeFilePath)
        {
            return DoesProgramFileExist(relativeFilePath, "");
        }

        public static bool DoesProgramFileExist(string relativeFilePath, string minVersion)
        {
            // The path is taken relative to the Program Files folder reported by the wrapper,
            // which tests can replace.
            string expectedProxyPath = Path.Combine(EnvironmentWrapper.GetFolderPath(Environment.SpecialFolder.ProgramFiles), relativeFilePath);
            
            if (FileAccessor.Exists(expectedProxyPath) == false)
            {
                return false;
            }
            else
            {
                if (string.IsNullOrEmpty(minVersion))
                {
                    return true;
                }

                IFileVersionInfoWrapper info = FileVersionInfoFactory.GetVersionInfo(expectedProxyPath);

                int fileMajor = info.FileMajorPart;
                int fileMinor = info.FileMinorPart;
                int fileBuild = info.FileBuildPart;
                int filePrivate = info.FilePrivatePart;

                int minMajor = 0;
                int minMinor = 0;
                int minBuild = 0;
                int minPrivate = 0;

                string[] versionParts = minVersion.Split('.');
                if (versionParts.GetLength(0) >= 1) Int32.TryParse(versionParts[0], out minMajor);
                if (versionParts.GetLength(0) >= 2) Int32.TryParse(versionParts[1], out minMinor);
                if (versionParts.GetLength(0) >= 3) Int32.TryParse(versionParts[2], out minBuild);
                if (versionParts.GetLength(0) >= 4) Int32.TryParse(versionParts[3], out minPrivate);

                // Check for minimum version for Proxy given
                int[] fileParts = { fileMajor, fileMinor, fileBuild, filePrivate };
                int[] minParts = { minMajor, minMinor, minBuild, minPrivate };
                for (int i = 0; i < fileParts.Length; i++)
                {
                    if (fileParts[i] != minParts[i])
                    {
                        return fileParts[i] > minParts[i];
                    }
                }

                // Every part equal counts as meeting the minimum.
                return true;
            }
        }

        /// <summary>
        /// Takes the filePath pointed at and reads all the text in it
        /// </summary>
        /// <param name="filePath">the location of the file to read</param>
        /// <returns>a string containing all the text in the file if its successful, String.Empty if not</returns>
        public static string ReadTextFromFile(string filePath) 
        {
            // Any read failure is logged and gives an empty string, so callers cannot tell an
            // empty file from an unreadable one.
            string output = String.Empty;
            
            try
            {
                output = File.ReadAllText(filePath); 
            }
            catch (Exception ex)
            {
                CalriNor.Error(string.Format("Failed to read text from file '{0}', error: {1}", filePath, ex.Message));
            }
        
            return output;
        }

        /// <summary>
        /// Tests to see is the specified filename is a WAV file
        /// by reading its header
        /// </summary>
        /// <param name="fileName">The file name to test.</param>
        /// <returns>True if the file is a valid WAV file, otherwise false</returns>
        public static bool IsValidWavFile(string fileName)
        {
            bool isWav = false;

            byte[] bytes = new byte[WAV_FILE_HEADER_SIZE];
            // Open and I/O errors are not caught here and reach the caller.
            using (var f = File.OpenRead(fileName))
            using (BinaryReader b = new BinaryReader(f))
            {
                // ReadBytes returns fewer bytes for a short file, which the length check below
                // rejects.
                bytes = b.ReadBytes(WAV_FILE_HEADER_SIZE);
            }

            // Bytes 0-3 should be the string "RIFF"
            // Bytes 4-7 should be the file length
            // Bytes 8-11 should be the string "WAVE"
            if (bytes.Length >= WAV_FILE_HEADER_SIZE &&
                bytes[0] == 'R' &&
                bytes[1] == 'I' &&
                bytes[2] == 'F' &&
                bytes[3] == 'F' &&
                bytes[8] == 'W' &&
                bytes[9] == 'A' &&
                bytes[10] == 'V' &&
                bytes[11] == 'E')
            {
                // That seems to check out.
                isWav = true;
            }

            return isWav;
        }

        /// <summary>
        /// Returns the file path with the extension replaced with the one specified
        /// (usefull when dealing with filenames that are invalid and would throw an
        /// exception using the standard Path.ChangeExtension)
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="extension"></param>
        /// <param name="acceptInvalidPaths"></param>
        /// <returns></returns>
        public static string ChangeExtension(string filepath, string extension, bool acceptInvalidPaths)
        {
            string resultpath = filepath;

            // If we don't want to change invalid paths, or the filepath is valid anyway
            if (!acceptInvalidPaths || filepath.IndexOfAny(Path.GetInvalidPathChars()) == -1)
            {
                resultpath = Path.ChangeExtension(filepath, extension);
            }
            else // Just do string manipulation to add extension
            {
                // Find last '.' in the filepath
                int lastPeriod = filepath.LastIndexOf('.');

                // Truncate from extension if it contains a '.'
                if (lastPeriod != -1)
                    resultpath = filepath.Substring(0, lastPeriod);

                // Add a '.' to the start of the extension if required
                if (!extension.StartsWith("."))
                    extension = "." + extension;

                resultpath += extension;
            }

            return resultpath;
        }

        /// <summary>
        /// Utility function to return the contents of a text file in plaintext.
        /// This function will check for both ASCII and RTF encoded text files.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string ReadAllFileAsPlainText(string filename)
        {
            string output = string.Empty;

            try
            {
                // If its a file that can be opened in a RichTextBox, its probably RTF.
                // We need to use this control to extract as plain text
                // see: http://stackoverflow.com/questions/2889223/retrieve-text-from-rtf-document-and-preserve-formatting
                RichTextBox temprtf = new RichTextBox();
                // Setting Rtf to text that is not RTF throws ArgumentException, which switches to
                // the plain-text read below.
                temprtf.Rtf = File.ReadAllText(filename);
                output = temprtf.Text;
                
            }
            catch (ArgumentException) // file is clearly not a valid RTF file
            {
                // Just read it as a text file, in any encoding
                output = System.Text.Encoding.Default.GetString(System.IO.File.ReadAllBytes(filename));
            }

            return output;

        }
        
        /// <summary>
        /// Determines if the given file qualifies as an Approvable File
        /// and that it is supported for the given auxiliary file type.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="auxFileType">The aux file type.</param>
        /// <returns>
        /// <c>true</c> if the given file is an Approvable File and is 
        /// supported for the given auxiliary file type; otherwise, <c>false</c>.
        /// </returns>

        public static bool IsApprovableFile(string fileName, int auxFileType)
        {
            // The extension check runs first; the aux file type is tested only for an approvable
            // extension.
            bool valid = IsApprovableFile(fileName);

            if (valid)
            {
                return ApprovableAuxiliaryFileTypes.Contains(auxFileType);
            }
            return false;
        }

        /// <summary>
        /// Determines if the given file qualifies as an Approvable File.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>
        /// <c>true</c> if the given file is an Approvable File; otherwise, <c>false</c>.
        /// </returns>

        public static bool IsApprovableFile(string fileName)
        {
            return IsApprovableFile(fileName, null);
        }

        /// <summary>
        /// Determines if the given file qualifies as an Approvable File
        /// and if it is not present in a list of unsupported extensions.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="unsupportedExtensions">The unsupported extensions.</param>
        /// <returns>
        /// <c>true</c> if the given file is an Approvable File and is not
        /// in the unsupported extensions list; otherwise, <c>false</c>.
        /// </returns>

        public static bool IsApprovableFile(string fileName, string[] unsupportedExtensions)
        {
            bool valid = false;

            if (!string.IsNullOrEmpty(fileName))
            {
                // Get the file extension with any trailing whitespace removed.

                string extension = Path.GetExtension(fileName.TrimEnd());

                if (!string.IsNullOrEmpty(extension))
                {
                    extension = extension.ToLower();
                    valid = ApprovableFileExtensions.Contains(extension);

                    // If the extension is approvable check it is not in
                    // the list of unsupported extensions.

                    if (valid && unsupportedExtensions != null)
                    {
                        foreach (string unsupportedExtension in unsupportedExtensions)
                        {
                            if (!string.IsNullOrEmpty(unsupportedExtension))
                            {
                                // Entries in the unsupported list must include the period, e.g.
                                // ".pdf", to match.
                                if (string.Equals(unsupportedExtension.ToLower(), extension))
                                {
                                    valid = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// Each step is attempted separately and failures are only logged, so this never throws for
        /// a file that exists.
        /// </summary>
        public void SafeDelete(string fileName)
        {
            if (File.Exists(fileName))
            {
                try
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                }
                catch (Exception ex)
                {
                    CalriNor.Warning("Unable to set attributes on " + fileName + Environment.NewLine + ex.Message);
                }
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception ex)
                {
                    CalriNor.Warning("Unable to delete " + fileName + Environment.NewLine + ex.Message);
                }
            }
        }

        public string ChangeFileName(string originalName)
        {
            FileInfo info = new FileInfo(originalName);
            // The tick count prefix makes "C:\a\x.wav" become something like "C:\a\123456_x.wav";
            // two calls in the same tick give the same name.
            string newName = Environment.TickCount.ToString();
            newName = info.DirectoryName + @"\" + newName + "_" + info.Name;
            return newName;
        }

        bool IFileUtilities.IsStructuredStorageFile(string filePath)
        {
            return IsStructuredStorageFile(filePath);
        }

	    public static bool IsValidUrl(string url)
	    {
	        Uri uriResult;
            // Only absolute http and https addresses pass; relative URLs and other schemes such as
            // ftp or file fail.
            if (Uri.TryCreate(url, UriKind.Absolute, out uriResult))
                return (uriResult.Scheme == Uri.UriSchemeHttp) ||
                       (uriResult.Scheme == Uri.UriSchemeHttps);
            return false;
	    }
	}
}
