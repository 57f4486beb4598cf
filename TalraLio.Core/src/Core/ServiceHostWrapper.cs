using TalraLio.NetCommon;
using System;
using System.ServiceModel;

namespace TalraLio.Core
{
    /// <summary>
    /// A simple wrapper around WCF Service Host that starts and stops the service
    /// and logs Faults in the event log.
    /// </summary>
    /// <typeparam name="TService">Type of the service to be hosted.</typeparam>
    public class ServiceHostWrapper<TService> : IServiceHostWrapper
    {
        public string ServiceName
        {
            get; private set;
        }
        private ServiceHost _serviceHost;

        public ServiceHostWrapper(string serviceName)
        {
            this.ServiceName = serviceName;
        }

        /// <summary>
        /// Starts the service.
        /// </summary>
        public void Start()
        {
            // A new host is created on every start, so it can be called again after an abort.
            _serviceHost = new ServiceHost(typeof (TService));
            _serviceHost.Open();
            // The handler is attached after Open, so a fault raised during Open is not handled
            // here.
            _serviceHost.Faulted += OnServiceFaulted;
        }

        /// <summary>
        /// Stops the service.
        /// </summary>
        public void Stop()
        {
            if (_serviceHost != null)
            {
                if (_serviceHost.State == CommunicationState.Opened ||
                    _serviceHost.State == CommunicationState.Opening)
                {
                    // Waits up to 30 seconds for a graceful close. Hosts in any other state are
                    // left alone.
                    _serviceHost.Close(TimeSpan.FromSeconds(30));
                }
            }
        }

        public void OnServiceFaulted(object sender, EventArgs args)
        {
            CalriNor.Error(String.Format("{0} Service faulted\r\n{1}",
                                                  ServiceName,
                                                  args.ToString()));
            // A faulted host cannot be closed or reopened, so it is aborted and replaced. If the
            // restart throws, the exception escapes the event handler.
            _serviceHost.Abort();

            // Recover from faulted state.
            Start();
        }
    }
}
