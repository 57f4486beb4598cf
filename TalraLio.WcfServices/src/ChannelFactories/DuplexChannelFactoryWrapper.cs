/*
 * Adapts a DuplexChannelFactory to IDuplexChannelFactory, taking the _lock from
 * ChannelFactoryWrapperBase around channel creation and around closing so that neither runs while
 * the other is in progress. Credentials are passed to the base class's SetCredentials with the
 * wrapped factory's endpoint. Each of the three token-based creation methods throws
 * NotSupportedException.
 */
using System;
using System.ServiceModel;
using TalraLio.Core.Credentials;

namespace TalraLio.WcfServices.ChannelFactories
{
    internal sealed class DuplexChannelFactoryWrapper<TInterface> : ChannelFactoryWrapperBase, IDuplexChannelFactory<TInterface>
    {
        private readonly DuplexChannelFactory<TInterface> _channelFactory;

        public DuplexChannelFactoryWrapper(DuplexChannelFactory<TInterface> channelFactory)
        {
            // Rejecting null here means every later member can use _channelFactory without a
            // check.
            if (channelFactory == null) throw new ArgumentNullException(nameof(channelFactory));

            _channelFactory = channelFactory;
        }

        public TInterface CreateChannel(InstanceContext instanceContext)
        {
            lock (_lock)
            {
                return _channelFactory.CreateChannel(instanceContext);
            }
        }

        public TInterface CreateChannelWithActAsToken(object securityToken)
        {
            throw new NotSupportedException();
        }

        public void SetCredentials(ICredentials credentials)
        {
            SetCredentials(credentials, _channelFactory.Endpoint);
        }

        protected override void Close()
        {
            lock (_lock)
            {
                _channelFactory.Close();
            }
        }

        public TInterface CreateChannelWithActAsToken(object callback, object securityToken)
        {
            throw new NotSupportedException();
        }

        public TInterface CreateChannelWithIssuedToken(object callback, object securityToken)
        {
            throw new NotSupportedException();
        }
    }
}
