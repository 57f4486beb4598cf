/*
 * Adapts a WCF ChannelFactory<T> to IChannelFactory<T>. Making a channel, applying credentials and
 * closing the factory all run under the lock inherited from ChannelFactoryWrapperBase, so these
 * steps never overlap. Issued-token and act-as-token channel creation throw NotSupportedException.
 */
using TalraLio.Core.Credentials;
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace TalraLio.WcfServices.ChannelFactories
{
	internal sealed class ChannelFactoryWrapper<TInterface> : ChannelFactoryWrapperBase, IChannelFactory<TInterface>
	{
		private readonly ChannelFactory<TInterface> _channelFactory;

		public ChannelFactoryWrapper(ChannelFactory<TInterface> channelFactory)
		{
			if (channelFactory == null)
			{
				throw new ArgumentNullException("channelFactory");
			}
			_channelFactory = channelFactory;
		}

		public TInterface CreateChannel()
		{
			lock (_lock)
			{
				return _channelFactory.CreateChannel();
			}
		}

		public TInterface CreateChannel(EndpointAddress endpointAddress)
		{
			lock (_lock)
			{
				return _channelFactory.CreateChannel(endpointAddress);
			}
		}

		public TInterface CreateChannelWithIssuedToken(object token)
		{
			throw new NotSupportedException();
		}

		public TInterface CreateChannelWithActAsToken(object token)
		{
			throw new NotSupportedException();
		}

		public void SetCredentials(ICredentials credentials)
		{
			// Passes the wrapped factory's own endpoint, so the credentials land on that factory's
			// ClientCredentials behaviour, if it has one.
			SetCredentials(credentials, _channelFactory.Endpoint);
		}

		protected override void Close()
		{
			lock (_lock)
			{
				_channelFactory.Close();
			}
		}
	}
}
