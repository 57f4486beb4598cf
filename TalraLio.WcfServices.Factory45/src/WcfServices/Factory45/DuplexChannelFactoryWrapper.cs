// ReSharper disable once CheckNamespace
namespace TalraLio.WcfServices.Factory45
{
  using System;
  using System.ServiceModel;
  using System.ServiceModel.Security;

  using TalraLio.Core.Credentials;
  using TalraLio.WcfServices.ChannelFactories;

  /// <summary>
  /// A wrapper around WCF's channel factory to implement a sensible IDisposable and avoid 
  /// some of the standard bugs encountered with the disposal of a ChannelFactory. This
  /// allows a duplex channel to be created using a callback object.
  /// </summary>
  internal sealed class DuplexChannelFactoryWrapper<TInterface> : ChannelFactoryWrapperBase, IDuplexChannelFactory<TInterface>
  {
    private readonly CustomDuplexChannelFactory<TInterface> _channelFactory;

    /// <summary>
    /// The wrapper keeps the custom duplex type rather than the base DuplexChannelFactory so that
    /// it can call the token overloads.
    /// </summary>
    public DuplexChannelFactoryWrapper(CustomDuplexChannelFactory<TInterface> channelFactory)
    {
      if (channelFactory == null)
        throw new ArgumentNullException(nameof(channelFactory));

      _channelFactory = channelFactory;
    }

    protected override void Close()
    {
      lock (_lock)
      {
        _channelFactory.Close();
      }
    }

    public void SetCredentials(ICredentials credentials)
    {
      SetCredentials(credentials, _channelFactory.Endpoint);
    }

    /// <summary>
    /// The caller supplies the InstanceContext here, unlike the token overloads, which build a
    /// fresh one from a callback object.
    /// </summary>
    public TInterface CreateChannel(InstanceContext context)
    {
      lock (_lock)
      {
        return _channelFactory.CreateChannel(context);
      }
    }

    /// <summary>
		/// Create a <see cref="TInterface"/> providing the Act As Token for Constrained Delegation.
		/// </summary>
		/// <param name="securityToken">The act as token.</param>
		/// <returns><see cref="TInterface"/></returns>
		public TInterface CreateChannelWithActAsToken(object securityToken)
		{
		  lock (_lock)
		  {
			// This overload sends no callback, so it resolves to the factory's inherited
			// single-argument overload rather than the custom two-argument one.
			return _channelFactory.CreateChannelWithActAsToken(securityToken as System.IdentityModel.Tokens.SecurityToken);
		  }
		}

		/// <summary>
		/// Create a ThreadedClient channel using the specified Act as token.
		/// </summary>
		/// <param name="callback">The thread client callback object.</param>
		/// <param name="securityToken">The act as token.</param>
		/// <returns>The channel instance.</returns>
		public TInterface CreateChannelWithActAsToken(object callback, object securityToken)
		{
		  lock (_lock)
		  {
			// A non-SecurityToken argument is passed on as null through the 'as' cast; the ActAs
			// property is then set to null.
			return _channelFactory.CreateChannelWithActAsToken(callback, securityToken as System.IdentityModel.Tokens.SecurityToken);
		  }
		}

		/// <summary>
		/// Create a ThreadedClient channel using the specified Issued token.
		/// </summary>
		/// <param name="callback">The thread client callback object.</param>
		/// <param name="securityToken">The security token.</param>
		/// <returns>The channel instance.</returns>
		public TInterface CreateChannelWithIssuedToken(object callback, object securityToken)
		{
		  lock (_lock)
		  {
			// The lock is held through channel creation and token attachment, so this cannot
			// interleave with Close.
			return _channelFactory.CreateChannelWithIssuedToken(callback, securityToken as System.IdentityModel.Tokens.SecurityToken);
		  }
		}
  }
}
