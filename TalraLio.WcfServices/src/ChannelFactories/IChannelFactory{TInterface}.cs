namespace TalraLio.WcfServices.ChannelFactories
{
    /// <summary>
    /// Generic ChannelFactory interface.
    /// </summary>
    /// <typeparam name="TInterface">The service interface for the target service.</typeparam>
    public interface IChannelFactory<out TInterface> : IChannelFactory
    {
        /// <summary>
        /// Create a new service channel.
        /// </summary>
        TInterface CreateChannel();

        /// <summary>
        /// Create a new service channel.
        /// </summary>
        TInterface CreateChannel(System.ServiceModel.EndpointAddress endpointAddress);

        /// <summary>
        /// The token is attached to the channel as an issued token.
        /// </summary>
        TInterface CreateChannelWithIssuedToken(object token);

        /// <summary>
        /// The token is attached to the channel as an act-as token.
        /// </summary>
        TInterface CreateChannelWithActAsToken(object token);
    }
}
