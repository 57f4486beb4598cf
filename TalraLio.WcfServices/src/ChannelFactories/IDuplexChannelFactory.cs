using System.ServiceModel;

namespace TalraLio.WcfServices.ChannelFactories
{
    /// <summary>
    /// Generic DuplexChannelFactory interface.
    /// </summary>
    /// <typeparam name="TInterface">The service interface for the target service.</typeparam>
    public interface IDuplexChannelFactory<out TInterface> : IChannelFactory
    {
        /// <summary>
        /// Create a new duplex channel.
        /// </summary>
        TInterface CreateChannel(InstanceContext context);

        /// <summary>
        /// An act-as token with no callback. DuplexChannelFactoryWrapper always throws
        /// NotSupportedException here.
        /// </summary>
        TInterface CreateChannelWithActAsToken(object securityToken);

        /// <summary>
        /// DuplexChannelFactoryWrapper always throws NotSupportedException for this overload.
        /// </summary>
        TInterface CreateChannelWithActAsToken(object callback, object securityToken);

        /// <summary>
        /// DuplexChannelFactoryWrapper always throws NotSupportedException for this overload.
        /// </summary>
        TInterface CreateChannelWithIssuedToken(object callback, object securityToken);
    }
}
