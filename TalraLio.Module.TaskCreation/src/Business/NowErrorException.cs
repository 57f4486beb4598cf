/*
 * An exception that carries a NowError code next to its message, and can log both in one line.
 */
using System;
using TalraLio.Client.API;
using TalraLio.Now.Infrastructure;

namespace TalraLio.Module.TaskCreation.Business
{
    internal class NowErrorException : Exception
    {
        internal NowErrorException(NowError nowErrorCode, string message) : base(message)
        {
            this.NowErrorCode = nowErrorCode;
        }

        internal NowErrorException(NowError nowErrorCode, Exception innerException = null, string message = null) : base(message, innerException)
        {
            this.NowErrorCode = nowErrorCode;
        }

        internal NowError NowErrorCode { get; }

        internal void Log(ILoggerService loggerService)
        {
            // InnerException is null when the message-only constructor was used, so the logged
            // error then has no exception attached.
            loggerService.Error(InnerException, "Error: " + NowErrorCode + " - Message: " + Message);
        }
    }
}
