/*
 * Rotates a log file once its size limit is reported. OnMaxFileSizeExceeded only sets a flag; the
 * next TruncateLogFileIfNecessary call closes the writer, moves the current file to a timestamped
 * name, prunes older rotated files and reopens the writer. Rotated paths are kept oldest first in
 * a text index beside the log. The NumberOfLogsToKeep app setting sets the limit: a positive value
 * keeps that many files, zero deletes each rotated file at once, and a negative value keeps them
 * all.
 */
using TalraLio.Core;
using System;
using System.Collections.Generic;
using System.IO;
using TalraLio.Core.Diagnostics;
using TalraLio.NetCommon;

namespace TalraLio.Diagnostics
{
    public abstract class LogFileListenerBase : LogFileListener
    {
        protected LogFileListenerBase(string filename) : this(filename, new ConfigEditor()) { }

        protected LogFileListenerBase(string fileName, IConfigEditor configEditor) : this(fileName, configEditor, true) { }

        private const int DefaultMaxNumberOfLogs = 1;
        private const string NumberOfLogsToKeep = "NumberOfLogsToKeep";

        private int _numberOfLogsToKeep = DefaultMaxNumberOfLogs;
        private bool _renameLogFile;

        protected LogFileListenerBase(string fileName, IConfigEditor configEditor, bool formatFileName) : base(fileName, configEditor, new FileAccessor(), formatFileName)
        {
            // A missing or non-numeric setting fails TryParse, so the limit falls back to one
            // rotated file.
            var value = ConfigEditor.GetAppSetting(NumberOfLogsToKeep);

            if (!Int32.TryParse(value, out _numberOfLogsToKeep))
            {
                _numberOfLogsToKeep = DefaultMaxNumberOfLogs;
            }

            if (_numberOfLogsToKeep < 0)
            {
                CalriNor.Warning("LogFileListenerBase, the number of logs to keep is unlimited manual management will be required.");
            }
        }

        public override void OnMaxFileSizeExceeded()
        {
            // Only records the request; the file is moved on the next truncation check, not here.
            _renameLogFile = true;
        }

        protected override void TruncateLogFileIfNecessary()
        {
            if (_renameLogFile)
            {
                // The flag is cleared before any file work, so a failed move is not retried until
                // the size limit is reported again.
                _renameLogFile = false;

                if (File.Exists(LogFileName))
                {
                    // The writer is closed first so the file can be moved while it is not held
                    // open.
                    Writer.Close();

                    var newFile = GetUniqueLogFilePath();

                    try
                    {
                        File.Move(LogFileName, newFile);
                    }
                    catch (Exception e)
                    {
                        CalriNor.Exception(e);
                    }

                    ManageLogRecords(newFile);

                    // Reopens the writer, which starts a fresh file at LogFileName.
                    ConfigureTextWriter();
                }
            }
        }

        private void ManageLogRecords(string newFile)
        {
            if (_numberOfLogsToKeep > 0)
            {
                var indexFile = GetLogFileIndexPath();

                var allLogs = new List<string>();

                // With no index yet, only the new file is listed, so older rotated files from
                // before are never pruned.
                if (File.Exists(indexFile))
                {
                    allLogs = new List<string>(File.ReadAllLines(indexFile));

                    allLogs.Add(newFile);

                    // Trims from the front, oldest first. With a limit of 3 and an index of a, b,
                    // c, adding d deletes a and leaves b, c, d.
                    if (allLogs.Count > _numberOfLogsToKeep)
                    {
                        while (allLogs.Count > _numberOfLogsToKeep)
                        {
                            var oldestLog = allLogs[0];

                            try
                            {
                                if (File.Exists(oldestLog))
                                {
                                    File.Delete(oldestLog);
                                }

                                // The entry is removed only after its delete succeeds. On a
                                // failure, trimming stops and the rest stay listed for a later
                                // rotation.
                                allLogs.RemoveAt(0);
                            }
                            catch (Exception e)
                            {
                                CalriNor.Exception(e);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    allLogs.Add(newFile);
                }

                try
                {
                    File.WriteAllLines(indexFile, allLogs.ToArray());
                }
                catch (Exception e)
                {
                    CalriNor.Exception(e);
                }
            }
            else if (_numberOfLogsToKeep == 0)
            {
                // With a limit of zero, the rotated copy is dropped and no index is written.
                File.Delete(newFile);
            }
        }

        private string GetLogFilesDirectory()
        {
            return Path.GetDirectoryName(LogFileName);
        }

        private string GetLogFileIndexPath()
        {
            var indexDirectory = GetLogFilesDirectory();
            var indexFileName = Path.GetFileNameWithoutExtension(LogFileName);

            // For app.log this gives app_LogIndex.txt in the same folder.
            return Path.Combine(indexDirectory, $"{indexFileName}_LogIndex.txt");
        }

        private string GetUniqueLogFilePath()
        {
            var newLogFileDirectory = GetLogFilesDirectory();

            var newLogFileName = Path.GetFileNameWithoutExtension(LogFileName);
            // The creation time of the current log marks the rotated name, down to milliseconds.
            var newFileTimeExtension = File.GetCreationTimeUtc(LogFileName).ToString("yyyyMMddHHmmssfff");
            var newLogFileExtension = Path.GetExtension(LogFileName);

            var i = 1;
            string newFile;

            // Raises the counter until the name is unused, giving app_<timestamp>_1.log, then _2,
            // and so on.
            do
            {
                newFile = Path.Combine(newLogFileDirectory, $"{newLogFileName}_{newFileTimeExtension}_{i++}{newLogFileExtension}");
            }
            while (File.Exists(newFile));

            return newFile;
        }
    }
}
