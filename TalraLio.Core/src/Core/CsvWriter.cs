/*
 * Writes values as comma-joined lines to a text file, either created fresh or opened for
 * appending. CreateFile(name, append) appends only when the file exists and append is true;
 * otherwise File.CreateText creates or truncates it. WriteLine throws until a file is open, and
 * CloseFile or Dispose releases the writer.
 */
using System;
using System.IO;
using System.Text;
using TalraLio.NetCommon;

namespace TalraLio.Core
{
    public class CsvWriter : ICsvWriter, IDisposable
    {       
        private TextWriter _textWriter;

        #region construction/destruction

        public CsvWriter()
        {
        }

        /// <summary>
        /// CreateFile(string) is virtual and is reached from this constructor, so a derived
        /// override runs before the derived constructor body.
        /// </summary>
        public CsvWriter(string fileName, bool append)
        {
            CreateFile(fileName, append);
        }

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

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

        ~CsvWriter()
        {
            Dispose(false);
        }

        #endregion

        #region ICsvWriter Members

        public virtual void CreateFile(string fileName)
        {
            _textWriter = File.CreateText(fileName);
        }

        /// <summary>
        /// When append is true but the file does not exist, this falls through to CreateFile, which
        /// creates it.
        /// </summary>
        public void CreateFile(string fileName, bool append)
        {
            if (File.Exists(fileName) & append)
            {
                OpenFileForAppending(fileName);
            }
            else
            {
                CreateFile(fileName);
            }
        }

        private void OpenFileForAppending(string fileName)
        {
            _textWriter = File.AppendText(fileName);
        }

        public virtual void CloseFile()
        {
            if (_textWriter != null)
            {
                _textWriter.Close();
                _textWriter = null;
            }
        }

        /// <summary>
        /// Each value gets a trailing comma, and the last comma is cut off: ("a","b") gives "a,b",
        /// and no values give "". A null value formats as empty, so ("a",null) gives "a,". Commas
        /// or quotes inside values are written as they are.
        /// </summary>
        protected string CreateLine(params string[] values)
        {
            var builder = new StringBuilder();
            foreach (string value in values)
            {
                builder.AppendFormat("{0},", value);
            }

            return builder.Length > 0 ? builder.ToString(0, builder.Length - 1) : string.Empty;
        }

        public virtual void WriteLine(params string[] values)
        {            
            string line = CreateLine(values);
            
            if (_textWriter != null)
            {
                _textWriter.WriteLine(line);
            }
            else
            {
                throw new BHException("No file has been opened for writing");
            }
        }
        #endregion
    }
}
