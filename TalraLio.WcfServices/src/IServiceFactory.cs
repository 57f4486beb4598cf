using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.WcfServices.ChannelFactories;
using System.ServiceModel;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Interface for generating proxy objects and channels for WCF services
    /// </summary>
    public interface IServiceFactory
    {
        /// <summary>
        /// Builds a client channel
        /// </summary>
        /// <typeparam name="T">Interface of the service to build a proxy for</typeparam>
        T Create<T>() where T : class;

        /// <summary>
        /// Builds a client channel for a duplex service with the specified callback
        /// </summary>
        /// <typeparam name="T">Interface of the service to build a proxy for</typeparam>
        /// <param name="callback">The object to handle callbacks from the service</param>
        /// <param name="endpointName">Name of the endpoint as defined in the configuration file</param>
        T Create<T>(object callback, string endpointName) where T : class;
    }
}
