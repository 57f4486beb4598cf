/*
 * Opens a new email through the injected IOutlookWrapper and turns any failure into a logged
 * ApiException. A COM failure and any other exception are reported with different message
 * templates, and each is logged before the throw.
 */
using System;
using TalraLio.Client.API;
using TalraLio.Client.Common.Infrastructure.Helpers.Email;

namespace TalraLio.Client.Module.Outlook
{
    public class OutlookService : IEmailService
    {
        private readonly IOutlookWrapper _outlookWrapper;
        private readonly ILoggerService _loggerService;

        public OutlookService(IOutlookWrapper outlookWrapper, ILoggerService loggerService)
        {
            // Both dependencies are checked here, so CreateEmail can use them without null checks.
            if (outlookWrapper == null)
            {
                throw new ArgumentNullException(nameof(outlookWrapper));
            }

            if (loggerService == null)
            {
                throw new ArgumentNullException(nameof(loggerService));
            }

            _outlookWrapper = outlookWrapper;
            _loggerService = loggerService;
        }

        public void CreateEmail(string subject, string body)
        {
            try
            {
                _outlookWrapper.CreateOutlookEmail(subject, body);
            }
            catch (Exception ex)
            {
                string msg;

                // COM errors use ErrorMsgTemplate. Every other exception falls through to
                // FatalErrorMsgTemplate below. In both cases the caller receives only an
                // ApiException carrying the formatted message.
                if (ex is System.Runtime.InteropServices.COMException)
                {
                    msg = string.Format(Properties.Resources.ErrorMsgTemplate, ex.Message);
                    _loggerService.Error(msg);
                    throw new ApiException(msg);
                }

                msg = string.Format(Properties.Resources.FatalErrorMsgTemplate, ex.Message);
                _loggerService.Error(msg);
                throw new ApiException(msg);
            }
        }
    }
}
