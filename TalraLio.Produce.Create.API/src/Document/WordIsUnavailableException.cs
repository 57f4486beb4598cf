/*
 * Signals that no Word application could be reached; DocumentService throws it before forwarding a
 * request.
 */
using System;

namespace TalraLio.Produce.Create.API.Document
{
    public class WordIsUnavailableException : Exception
    {
        public WordIsUnavailableException()
            : base()
        {
            
        }
    }
}
