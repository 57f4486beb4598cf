using System;

namespace TalraLio.Client.API
{
    /// <summary>
    /// A failure of a client service, with a message for the log and the user.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Why the call failed.
        /// </summary>
        public ErrorCode ErrorCode { get; set; }
    }
}
