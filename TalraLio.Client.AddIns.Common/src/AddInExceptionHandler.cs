using System;
using TalraLio.Client.API;

namespace TalraLio.Client.AddIns.Common
{
    /// <summary>
    /// Logs each failure, so one broken add-in does not stop the others.
    /// </summary>
    public class AddInExceptionHandler : IAddInExceptionHandler
    {
        private readonly ILoggerService _logger;

        public AddInExceptionHandler(ILoggerService logger)
        {
            _logger = logger;
        }

        public void HandleException(Exception exception)
        {
            _logger.Error(exception);
        }
    }
}
