using System;

namespace TalraLio.Client.Forms.Exceptions
{
    /// <summary>
    /// A failure of the form engine, with a message for the user.
    /// </summary>
    public class FormsException : Exception
    {
        public FormsException(string message)
            : base(message)
        {
        }
    }
}
