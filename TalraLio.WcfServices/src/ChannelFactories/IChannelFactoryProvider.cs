using TalraLio.Core;
using TalraLio.Core.Credentials;
using System;
using System.ServiceModel;

namespace TalraLio.WcfServices.ChannelFactories
{
    /// <summary>
    /// Builds one-way and duplex channel factories from an endpoint description, an endpoint name,
    /// or a name read through an IConfigEditor.
    /// </summary>
    public interface IChannelFactoryProvider
    {
        /// <summary>
        /// Create a new ChannelFactory for the specified interface.
        /// </summary>
        IChannelFactory<T> Create<T>(ServiceEndpoint endpoint);

        /// <summary>
        /// Create a new ChannelFactory for the specified interface.
        /// </summary>
        IChannelFactory<T> Create<T>(string endpointName);

        /// <summary>
        /// Create a new ChannelFactory for the specified interface.
        /// </summary>
        IChannelFactory<T> Create<T>(string endpointName, IConfigEditor configEditor);

        /// <summary>
        /// Creates a new DuplexChannelFactory for the specified callback object.
        /// </summary>
        IDuplexChannelFactory<T> Create<T>(object callbackObject, string endpointName);

        /// <summary>
        /// Create a new DuplexChannelFactory for the specified callback object.
        /// </summary>
        IDuplexChannelFactory<T> Create<T>(object callbackType, ServiceEndpoint endpoint);

        /// <summary>
        /// Create a new DuplexChannelFactory for the specified callback type
        /// </summary>
        IDuplexChannelFactory<T> Create<T>(Type callbackType, string endpointName);

        /// <summary>
        /// Create a new DuplexChannelFactory for the specified callback type
        /// </summary>
        IDuplexChannelFactory<T> Create<T>(Type callbackType, string endpointName, IConfigEditor configEditor);
    }
}
