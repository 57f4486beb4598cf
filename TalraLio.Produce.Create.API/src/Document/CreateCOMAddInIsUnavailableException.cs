/*
 * Exception type with no message or data of its own.
 */
namespace TalraLio.Produce.Create.API.Document

{
    using System;

    public class CreateCOMAddInIsUnavailableException : Exception
    {
        public CreateCOMAddInIsUnavailableException()
            : base()
        {
        }
    }
}
