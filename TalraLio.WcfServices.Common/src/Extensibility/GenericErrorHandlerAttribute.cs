/*
 * Service behaviour attribute that installs ErrorHandler on a host. When WCF applies dispatch
 * behaviours, ApplyDispatchBehavior creates one handler through Activator and adds that same
 * instance to the error handlers of every ChannelDispatcher the host holds. Dispatcher entries of
 * other types are skipped. The binding-parameter and validation hooks do nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace TalraLio.WcfServices.Common.Extensibility
{
    public class GenericErrorHandlerAttribute : System.Attribute, IServiceBehavior
    {
        private readonly Type _errorHandlerType;

        public GenericErrorHandlerAttribute()
        {
            // The handler type is fixed here, and Activator.CreateInstance needs it to have a
            // public parameterless constructor.
            _errorHandlerType = typeof (ErrorHandler);
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            IErrorHandler errorHandler;
            errorHandler  = (IErrorHandler)Activator.CreateInstance(_errorHandlerType);
            foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                var channelDispatcher = channelDispatcherBase as ChannelDispatcher;
                if (channelDispatcher != null)
                {
                    channelDispatcher.ErrorHandlers.Add(errorHandler);
                }
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
