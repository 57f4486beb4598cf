/*
 * Opens one .csv file at a time and returns each text line split on commas into a string array.
 * OpenFile must be called, by the constructor or directly, before ReadLine, and CloseFile must run
 * before another OpenFile. ReadLine returns null once the stream is exhausted. With
 * IgnoreBlankLines set, empty lines are skipped. Dispose and the finalizer both go through
 * Dispose(bool), and only the disposing path closes the reader.
 */
using System;
using System.IO;
using TalraLio.NetCommon;

namespace TalraLio.Core
{
    public class CsvReader : ICsvReader, IDisposable
    {
        private StreamReader _streamReader;
        private bool _ignoreBlankLines;

        #region construction/destruction

        public CsvReader()
        {
        }

        public CsvReader(string fileName)
        {
            OpenFile(fileName);
        }

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated Dispose calls close the file only once; the finalizer
        /// passes false so the reader object is left alone.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    CloseFile();
                }
            }

            disposed = true;
        }

        ~CsvReader()
        {
            Dispose(false);
        }

        #endregion

        #region ICsvReader Members

        /// <summary>
        /// The checks run in this order: an open reader throws before the path is looked at, then
        /// existence, then extension. The extension is lower-cased first, so "DATA.CSV" is
        /// accepted.
        /// </summary>
        public virtual void OpenFile(string fileName)
        {
            if (_streamReader != null)
            {
                throw new BHException("The previous file must be closed before opening a new one");
            }

            if (!File.Exists(fileName))
            {
                throw new BHException("The file " + fileName + " does not exist");
            }

            FileInfo fileInfo = new FileInfo(fileName);

            if (fileInfo.Extension.ToLower() != ".csv")
            {
                throw new BHException("The file " + fileName + " is not a csv file");
            }

            _streamReader = new StreamReader(fileName);
        }

        public virtual void CloseFile()
        {
            if (_streamReader != null)
            {
                _streamReader.Close();
                _streamReader = null;
            }
        }

        /// <summary>
        /// Without IgnoreBlankLines an empty line comes back as a one-element array holding "". The
        /// split ignores quotes: the line a,"b,c" gives three fields.
        /// </summary>
        public virtual string[] ReadLine()
        {
            string[] records = null;
            string line = ReadNextCsvLine();

            if (_ignoreBlankLines)
            {
                while (line != null && line.Length == 0)
                {
                    line = ReadNextCsvLine();
                }
            }

            if (line != null)
            {
                records = line.Split(',');
            }

            return records;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Throws when no file is open; returns null at end of stream, and ReadLine passes that
        /// null on.
        /// </summary>
        protected virtual string ReadNextCsvLine()
        {
            if (_streamReader != null)
            {
                if (!_streamReader.EndOfStream)
                {
                    return _streamReader.ReadLine();
                }
            }
            else
            {
                throw new BHException("No file has been opened for reading");
            }

            return null;
        }

        #endregion

        public bool IgnoreBlankLines
        {
            get
            {
                return _ignoreBlankLines;
            }
            set
            {
                _ignoreBlankLines = value;
            }
        }
    }
}
