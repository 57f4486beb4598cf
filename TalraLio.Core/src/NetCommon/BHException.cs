/*
 * Exception carrying an error code and a summary, which writes its message to the error log as
 * soon as it is built. Each constructor that takes a message chains into the four-argument one. A
 * missing summary becomes an empty string, a missing code becomes 0 and a missing inner exception
 * becomes null, so each such construction logs once. BHSecurityException presets the code to the
 * general security event ID.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.NetCommon
{
    [Serializable()]
	public class BHException : Exception
    {
        /// <summary>
        /// Deserialization goes straight to the base class, so it writes no log entry and leaves
        /// ErrorCode at 0 and Summary null.
        /// </summary>
        public BHException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public BHException(string message) : this(message, string.Empty, 0, null)
        {
        }

        public BHException(string message, long errCode) : this(message, string.Empty, errCode, null)
        {
        }

        public BHException(string message, string summary) : this(message, summary, 0, null)
        {
        }

        public BHException(string message, Exception innerException) : this(message, string.Empty, 0, innerException)
        {
        }

        public BHException(string message, string summary, long errCode) : this(message, summary, errCode, null)
        {
        }

        public BHException(string message, string summary, long errCode, Exception innerException) : base(message, innerException)
        {
            ErrorCode = errCode;
            Summary = summary;

            // Log the Exception, this will also allow the exception to be caught/logged higher up the App-Domain.
            System.Text.StringBuilder errorOutput = new System.Text.StringBuilder();
            errorOutput.AppendFormat("Exception thrown :{0}{1}", Environment.NewLine, message);

            // Zero means no code was given, so the entry is logged without an event ID; a code
            // such as 42 is cast to int and logged as event 42.
            if (ErrorCode != 0)
            {
                CalriNor.Error(errorOutput.ToString(), (int)ErrorCode);
            }
            else
            {
                CalriNor.Error(errorOutput.ToString());
            }
        }

        public long ErrorCode { get; set; }
        public string Summary { get; set; }
    }

    /// <summary>
    /// Specialisation of BHException
    /// Defaults error code to error code for a security related issue.
    /// </summary>
    public class BHSecurityException : BHException
    {
        public BHSecurityException(string message) : base(message, string.Empty, EventIDs.Security.General, null)
        {
        }
    }
}
