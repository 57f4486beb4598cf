using System;

namespace TalraLio.Client.API
{
    /// <summary>
    /// The client's log, handed in by the client application.
    /// </summary>
    public interface ILoggerService
    {
        void Info(string message);

        void Error(Exception exception);

        void Error(string message);

        void Error(Exception exception, string message);

        void Warn(string message);
    }
}
