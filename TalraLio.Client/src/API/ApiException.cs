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
    }
}
