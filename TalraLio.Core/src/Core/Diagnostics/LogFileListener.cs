/*
 * Trace listener that writes XML trace output to a file of bounded size. At construction it reads
 * a size limit and an optional log directory from app settings, then opens its own TraceWriter in
 * append mode in place of the base writer. The TraceWriter counts the bytes it writes and raises
 * an event once the limit is passed. The listener turns that event into a flag, and the next trace
 * call closes the writer, deletes the file and opens a fresh one. In a non-default AppDomain the
 * file name can carry the domain's name as a suffix.
 */
using System;
using System.Diagnostics;
using System.IO;
using TalraLio.Core.Wrappers;
using TalraLio.NetCommon;

namespace TalraLio.Core.Diagnostics
{
    public class LogFileListener : XmlWriterTraceListener
    {
        #region Properties

        /// <summary>
        /// Limit in bytes, handed to each new TraceWriter.
        /// </summary>
        public long MaxLogFileSize { get; set; }
        public string LogDirectory { get; private set; }
        /// <summary>
        /// Path the listener actually writes to; Initialise may move it into LogDirectory, away
        /// from the name given to the base constructor.
        /// </summary>
        public string LogFileName { get; set; }
        /// <summary>
        /// Set by OnMaxFileSizeExceeded and cleared by the next call to TruncateLogFileIfNecessary.
        /// </summary>
        private bool TruncateLogFile { get; set; }
        private readonly IFileAccessor _fileAccessor;
        protected IConfigEditor ConfigEditor { get; set; }

        #endregion

        #region PublicMethods

        public LogFileListener(string fileName)
            : this(fileName, new ConfigEditor(), new FileAccessor())
        {
        }

        public LogFileListener(string fileName, IConfigEditor configEditor, IFileAccessor fileAccessor)
            : this(fileName, configEditor, fileAccessor, false)
        {
        }

        public LogFileListener(string fileName, IConfigEditor configEditor, IFileAccessor fileAccessor, bool formatFileName)
            : base(formatFileName ? FormatLogFileName(fileName) : fileName)
        {
            // Initialise reads LogFileName, ConfigEditor and _fileAccessor, so all three are
            // assigned before it is called.
            this.LogFileName = formatFileName ? FormatLogFileName(fileName) : fileName;
            this.ConfigEditor = configEditor;
            _fileAccessor = fileAccessor;
            Initialise();
        }

        public static string FormatLogFileName(string filename)
        {
            try
            {
                string result = filename;
                // In the default AppDomain the name is returned unchanged.
                if (AppDomain.CurrentDomain.IsDefaultAppDomain() == false)
                {
                    string domainName = AppDomain.CurrentDomain.FriendlyName;
                    domainName = FileUtilities.ReplaceIllegalFileNameCharacters(domainName);
                    // Example: for a domain named "Web Host" with no characters to replace,
                    // "C:\Logs\app.svclog" becomes "C:\Logs\app_Web_Host.svclog"; a domain name
                    // that ends up empty gets a new GUID as its suffix instead. Any exception
                    // leaves the name unchanged.
                    domainName = domainName.Replace(' ', '_');

                    if (string.IsNullOrEmpty(domainName) == false)
                    {
                        result = SuffixFilename(filename, domainName);
                    }
                    else
                    {
                        result = SuffixFilename(filename, Guid.NewGuid().ToString());
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                CalriNor.Warning("Error formatting filename: " + ex.Message);
                return filename;
            }
        }

        private static string SuffixFilename(string filename, string suffix)
        {
            string file = Path.GetFileNameWithoutExtension(filename);
            string extension = Path.GetExtension(filename);
            // Example: "app.log" with suffix "x" gives "app_x.log", and any directory part of the
            // input is put back in front.
            string result = $"{file}_{suffix}{extension}";
            string directory = Path.GetDirectoryName(filename);
            if (directory != null) result = Path.Combine(directory, result);
            return result;
        }

        /// <summary>
        /// Every override checks for truncation before delegating, so the write that crosses the
        /// limit finishes in the old file and the next one starts the new file.
        /// </summary>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            TruncateLogFileIfNecessary();
            base.TraceEvent(eventCache, source, eventType, id, message);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            TruncateLogFileIfNecessary();
            base.TraceData(eventCache, source, eventType, id, data);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
        {
            TruncateLogFileIfNecessary();
            base.TraceData(eventCache, source, eventType, id, data);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            TruncateLogFileIfNecessary();
            base.TraceEvent(eventCache, source, eventType, id);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            TruncateLogFileIfNecessary();
            base.TraceEvent(eventCache, source, eventType, id, format, args);
        }

        public override void TraceTransfer(TraceEventCache eventCache, string source, int id, string message, Guid relatedActivityId)
        {
            TruncateLogFileIfNecessary();
            base.TraceTransfer(eventCache, source, id, message, relatedActivityId);
        }

        public override void Write(string message)
        {
            TruncateLogFileIfNecessary();
            base.Write(message);
        }

        public override void WriteLine(string message)
        {
            TruncateLogFileIfNecessary();
            base.WriteLine(message);
        }

        public override bool IsThreadSafe
        {
            // Reporting false makes TraceSource lock on this listener around each call, so the
            // flag check and writer swap do not run on two threads at once.
            get { return false; }
        }

        /// <summary>
        /// This gets called to indicate that the MaxLogFileSize
        /// has been exceeded. The LogFile should be close at the
        /// next event.
        /// </summary>
        public virtual void OnMaxFileSizeExceeded()
        {
            TruncateLogFile = true;
        }

        #endregion



        #region ProtectedMethods

        protected virtual void TruncateLogFileIfNecessary()
        {
            if(TruncateLogFile)
            {
                // The flag is cleared before the file work; if the file is already gone, nothing
                // else happens and the current writer stays.
                TruncateLogFile = false;
                if(_fileAccessor.Exists(LogFileName))
                {
                    this.Writer.Close();
                    try
                    {
                        // If the delete fails, the reopened writer appends to the old file and
                        // starts its count at that file's length, already over the limit, so the
                        // next write trips truncation again.
                        _fileAccessor.Delete(LogFileName);
                    }
                    catch (Exception)
                    {
                       //swallow. Could fail due to permissions etc.
                    }
                    ConfigureTextWriter();
                }
            }

        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// Setup xml writer trace listener
        /// </summary>
        private static readonly int ONEMEGABYTE = 1048576;
        public static readonly long DefaultMaxlogFileSize = 10 * ONEMEGABYTE;
        private void Initialise()
        {
            MaxLogFileSize = DefaultMaxlogFileSize;
            int newMaxlogFileSize;
            // The setting is in megabytes; a missing, non-numeric, zero or negative value keeps
            // the 10485760-byte default.
            if(int.TryParse(ConfigEditor.GetAppSetting("MaxLogFileSize"),out newMaxlogFileSize))
            {
                if(newMaxlogFileSize > 0)
                {
                    // Example: a setting of 20 gives 20 * 1048576 = 20971520 bytes.
                    MaxLogFileSize = (long) newMaxlogFileSize*ONEMEGABYTE;
                } 
            }
            LogDirectory = ConfigEditor.GetAppSetting("LogDirectory");
            // Example: LogDirectory "D:\Logs" with LogFileName "C:\App\trace.svclog" gives
            // "D:\Logs\trace.svclog"; a directory that does not exist is ignored.
            if(LogDirectory != null && string.IsNullOrEmpty(LogDirectory) == false && Directory.Exists(LogDirectory))
            {
                var fileName = Path.GetFileName(LogFileName);
                if(fileName != null && string.IsNullOrEmpty(fileName) == false)
                {
                    LogFileName = Path.Combine(LogDirectory, fileName);
                }
            }
            // Any writer the base already holds is closed before it is replaced.
            if (Writer != null)
            {
                Writer.Close();
            }
            ConfigureTextWriter();
        }
        /// <summary>
        /// Sets the stream writer
        /// </summary>
        protected void ConfigureTextWriter()
        {
            // When the file is missing it is created, given the current UTC creation time and
            // deleted again; errors there go to CalriNor.Exception, and the Open below still runs.
            if(_fileAccessor.Exists(LogFileName) == false)
            {
                try
                {
                    _fileAccessor.Create(LogFileName).Close();
                    _fileAccessor.SetCreationTimeUtc(LogFileName,DateTime.UtcNow);
                    _fileAccessor.Delete(LogFileName);
                }
                catch (Exception ex)
                {
                    CalriNor.Exception(ex);
                }
            }
            var stream = _fileAccessor.Open(LogFileName,FileMode.Append,FileAccess.Write,FileShare.Read);
            var logWriter = new TraceWriter(stream,MaxLogFileSize);
            logWriter.OnMaxFileSizeExceeded += OnMaxFileSizeExceeded;
            Writer = logWriter;
        }

        #endregion
    }

    /// <summary>
    /// Saves to a stream, but honours the maximum file size and calls
    /// an event when that is reached.
    /// </summary>
    public class TraceWriter : StreamWriter
    {
        #region Properties

        /// <summary>
        /// Running byte count, starting from the existing file length.
        /// </summary>
        private long LogFileSize { get; set; }
        public long MaxLogFileSize { get; set; }

        /// <summary>
        /// Starts with an empty handler so Invoke never meets a null delegate.
        /// </summary>
        public event MaxFileSizeExceeded OnMaxFileSizeExceeded = () => { };


        #endregion

        #region PublicMethods

        public TraceWriter(Stream stream, long maxLogFileSize)
            : base(stream)
        {
            MaxLogFileSize = maxLogFileSize;
            Initialise();
         }

        public override void Write(string value)
        {
            base.Write(value);
            // Only text passing through this overload is counted. Flushing first puts the buffered
            // text in the file before the listener is told to truncate.
            if (MaxFileSizeExceeded(value))
            {
                this.Flush();
                OnMaxFileSizeExceeded.Invoke();
            }
        }

        #endregion


        #region PrivateMethods

        /// <summary>
        /// Once the LogFileSize reaches this, then execute the OnMaxFileSizeExceeded
        /// event
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool MaxFileSizeExceeded(string value)
        {
            bool fileSizeExceeded = false;
            // Bytes are counted in the writer's Encoding, UTF-8 for this StreamWriter constructor,
            // so "é" adds 2. Example: with a 10485760-byte limit, a count of 10485700 plus a
            // 100-byte write gives 10485800 and reports true; the count never drops, so every
            // later write reports true too.
            LogFileSize = LogFileSize + Encoding.GetByteCount(value);


            if (LogFileSize > MaxLogFileSize)
            {
                fileSizeExceeded = true;
            }
            return fileSizeExceeded;

        }
        /// <summary>
        /// Initialises the log file size from the length of the stream
        /// </summary>
        private void Initialise()
        {
            // The stream was opened for appending, so its length is the size already on disk.
            LogFileSize = BaseStream.Length;
        }
        #endregion
    }
}
