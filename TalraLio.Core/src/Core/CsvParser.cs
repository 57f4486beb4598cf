using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

using TalraLio.NetCommon;

namespace TalraLio.Core
{
    public class CsvParser : IDisposable, ICsvParser
    {
        private StreamReader _fileReader;
        private bool _isEndOfCSVLine;
        private bool _isQuoted;
        private char[] _trimChars;

        public bool IsEndOfFile { get; private set; }

        private readonly string _errBadCSVFormat = "The csv line was incorrectly formatted";

        public CsvParser()
        {
            InitialiseFlags();
            _trimChars = new[] { ' ', '\t' };
        }

        public void Initialise(string fileName)
        {
            _fileReader = new StreamReader(fileName);
            InitialiseFlags();
        }

        public void Initialise(Stream fileStream)
        {
            _fileReader = new StreamReader(fileStream);
            InitialiseFlags();
        }

        private void InitialiseFlags()
        {
            IsEndOfFile = false;
            _isEndOfCSVLine = false;
            _isQuoted = false;
        }

        public void Close()
        {
            if (_fileReader != null)
            {
                _fileReader.Close();
                _fileReader = null;
            }
        }

        public bool ReadLine(ref SortedList attributeList)
        {
            return ReadLine(ref attributeList, true);
        }

        /// <summary>
        /// Returns true if a new csv line has been parsed and attributes assigned. Performs escaping on the input line.
        /// </summary>
        /// <param name="attributeList"></param>
        /// <returns></returns>
        public bool ReadLine(ref SortedList attributeList, bool doEscaping)
        {
            ParseCSVLine(ref attributeList, doEscaping);
            return _isEndOfCSVLine;
        }

        private string ReadLine()
        {
            string line = null;

            if (_fileReader != null)
            {
                line = _fileReader.ReadLine();
                if (line == null)
                {
                    IsEndOfFile = true;
                }
            }

            return line;
        }

        /// <summary>
        /// Reads a line from the csv stream reader. Attributes will be added to the sorted list when a csv line is reached. The attribute list will be 
        /// cleared before being filled, so you need to save the previous data yourself if you need it.
        /// If doEscaping is set to false, the csv parser will do the bare mimimum to parse the csv.
        /// </summary>
        /// <param name="attributeList"></param>
        private void ParseCSVLine(ref SortedList attributeList, bool doEscaping)
        {
            StringBuilder attribute = new StringBuilder();
            _isEndOfCSVLine = false;
            _isQuoted = false;
            attributeList.Clear();

            while (!_isEndOfCSVLine && !IsEndOfFile)
            {
                string line = ReadLine();

                if ((line != null) && (line.Length > 0))
                {
                    // Create string reader to read charactr at a time to parse csv
                    StringReader strReader = new StringReader(line);

                    while (GetNextAttribute(ref attribute, ref strReader, doEscaping))
                    {
                        attributeList.Add(attributeList.Count, attribute.ToString().Trim(_trimChars));
                        attribute = new StringBuilder();
                    }
                }

                // A quoted field that runs on to the next line keeps its line break.
                if (_isQuoted)
                {
                    attribute.Append('\n');
                }
            }

            if (_isQuoted && (_isEndOfCSVLine || IsEndOfFile))
            {
                throw new BHException(_errBadCSVFormat);
            }
        }

        private bool GetNextAttribute(ref StringBuilder attribute, ref StringReader strReader, bool doEscaping)
        {
            if (_isEndOfCSVLine)
            {
                return false;
            }

            bool complete = false;
            char c = '\0';

            while (!complete
                && ((c = GetNextChar(ref strReader)) != 0))
            {
                // If escaping is true, we need to do special parsing of the input line.
                // If escaping is false, we do not need to alter the input line at all.
                // Although the csv parser will parse a line containing embedded commas and returns, the escaping is for
                // any other program that may use the parsed output later.
                if (doEscaping)
                {
                    switch (c)
                    {
                        case ',':
                            if (!_isQuoted)
                            {
                                complete = true;
                            }
                            else
                            {
                                attribute.Append(c);
                            }
                            break;

                        case '\"':
                            if (!_isQuoted)
                            {
                                // Begin quote
                                _isQuoted = true;
                            }
                            else
                            {
                                // within quotes
                                c = GetNextChar(ref strReader);

                                if (c != '"')
                                {
                                    _isQuoted = false;  // turn off quoting at this point ("aaa", we've found the trailing ")

                                    if (c == ',')       // Comma
                                    {
                                        complete = true;
                                    }
                                    else if (c != 0)
                                    {
                                        attribute.Append(c);
                                    }
                                }
                                else
                                {
                                    attribute.Append(c);    // Escaped quote
                                }
                            }
                            break;

                        case '\'':
                            attribute.Append("\\'");
                            break;

                        case '\\':
                            attribute.Append("\\\\");
                            break;

                        default:
                            attribute.Append(c);
                            break;
                    }
                }
                else
                {
                    ParseCharacter(attribute, ref strReader, ref complete, ref c);
                }
            }

            if (!_isQuoted)
            {
                // check for end of line
                if (c == 0)
                {
                    _isEndOfCSVLine = true;
                }

                return true;
            }

            return false;
        }

        private void ParseCharacter(StringBuilder attribute, ref StringReader strReader, ref bool complete, ref char c)
        {
            switch (c)
            {
                case ('\"'):
                    if (!_isQuoted)
                    {
                        _isQuoted = true;
                    }
                    else
                    {
                        c = GetNextChar(ref strReader);
                        if (c != '\"')
                        {
                            _isQuoted = false;
                            if (c == ',' || c == 0)
                            {
                                complete = true;
                            }
                            else
                            {
                                throw new Exception("Invalid CSV file - unescaped quote found");
                            }
                        }
                        else
                        {
                            attribute.Append(c);
                        }
                    }
                    break;

                case (','):
                    if (!_isQuoted)
                    {
                        complete = true;
                    }
                    else
                    {
                        attribute.Append(c);
                    }
                    break;

                default:
                    attribute.Append(c);
                    break;
            }
        }

        private char GetNextChar(ref StringReader strReader)
        {
            int ch = strReader.Read();
            
            if (ch == -1)
            {
                ch = 0;
            }

            return (char)ch;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
