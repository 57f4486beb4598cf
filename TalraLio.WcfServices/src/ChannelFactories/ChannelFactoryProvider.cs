/*
 * Builds channel factories for service contracts and hands them out behind the IChannelFactory and
 * IDuplexChannelFactory wrappers. Overloads without a config editor create the standard WCF
 * factories from an endpoint configuration name. The config-editor overloads use
 * CustomChannelFactory or CustomDuplexChannelFactory instead. Overloads that take a
 * ServiceEndpoint use only its Name.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.Core.Credentials;

namespace TalraLio.WcfServices.ChannelFactories
{
	public class ChannelFactoryProvider : IChannelFactoryProvider
	{
		public virtual IChannelFactory<T> Create<T>(string endpointName)
		{
			return new ChannelFactoryWrapper<T>(new ChannelFactory<T>(endpointName));
		}

		public IChannelFactory<T> Create<T>(string endpointName, IConfigEditor configEditor)
		{
			return new ChannelFactoryWrapper<T>(new CustomChannelFactory<T>(endpointName, configEditor));
		}

		public virtual IDuplexChannelFactory<T> Create<T>(object callbackObject, string endpointName)
		{
			return new DuplexChannelFactoryWrapper<T>(new DuplexChannelFactory<T>(callbackObject, endpointName));
		}

		public virtual IDuplexChannelFactory<T> Create<T>(Type callbackType, string endpointName)
		{
			return new DuplexChannelFactoryWrapper<T>(new DuplexChannelFactory<T>(callbackType, endpointName));
		}

		public virtual IDuplexChannelFactory<T> Create<T>(Type callbackType, ServiceEndpoint endpoint)
		{
			// This routes through the virtual (Type, string) overload, so a subclass override of
			// that overload also applies here. The object-callback ServiceEndpoint overload at the
			// end builds its factory directly instead.
			return Create<T>(callbackType, endpoint.Name);
		}

		public IDuplexChannelFactory<T> Create<T>(Type callbackType, string endpointName, IConfigEditor configEditor)
		{
			return new DuplexChannelFactoryWrapper<T>(new CustomDuplexChannelFactory<T>(callbackType, endpointName, configEditor));
		}

		public virtual IChannelFactory<T> Create<T>(ServiceEndpoint endpoint)
		{
			// Only the endpoint's Name is forwarded, so any other settings on the ServiceEndpoint
			// do not reach the factory.
			return Create<T>(endpoint.Name);
		}

		public virtual IDuplexChannelFactory<T> Create<T>(object callbackObject, ServiceEndpoint endpoint)
		{
			return new DuplexChannelFactoryWrapper<T>(new DuplexChannelFactory<T>(callbackObject, endpoint.Name));
		}
	}
}
