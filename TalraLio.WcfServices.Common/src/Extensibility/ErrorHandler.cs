/*
 * Converts any exception from a service operation into a typed fault carrying a BhErrorCode.
 * ProvideFault passes the exception to LogError first. It then takes the code from an
 * ErrorCodeException, or uses GeneralServiceError for anything else; either way, the exception
 * message becomes the fault reason.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Configuration;
using TalraLio.Core;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices.Common.Extensibility
{
    public class ErrorHandler : System.ServiceModel.Dispatcher.IErrorHandler
    {
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            LogError(error);
            FaultException<BhErrorCode> faultException;
            if (error is ErrorCodeException)
            {
                var exception = error as ErrorCodeException;
                faultException = new FaultException<BhErrorCode>(exception.ErrorCode, exception.Message);
            }
            else
            {
                
                faultException = new FaultException<BhErrorCode>(BhErrorCode.GeneralServiceError, error.Message);
            }
            MessageFault messageFault = faultException.CreateMessageFault();
            fault = Message.CreateMessage(version, messageFault, faultException.Action);
        }

        public bool HandleError(Exception error)
        {
            // Returning true tells WCF the error is handled, so the session and instance context
            // are not aborted.
            return true;
        }

        private void LogError(Exception error)
        {
            if (error is ErrorCodeException)
            {
                var exception = error as ErrorCodeException;
                // Enum.GetName yields null for a code outside BhErrorCode, which leaves the first
                // line empty.
                CalriNor.Error($"{Enum.GetName(typeof (BhErrorCode), exception.ErrorCode)}\n{exception.Message}\n{exception.StackTrace}", exception.EventId);
            }
            else
            {
                CalriNor.Exception(error);
            }
        }
    }
}
