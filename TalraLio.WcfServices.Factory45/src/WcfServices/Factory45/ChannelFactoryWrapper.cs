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
  /// some of the standard bugs encountered with the disposal of a ChannelFactory.
  /// </summary>
  internal sealed class ChannelFactoryWrapper<TInterface> : ChannelFactoryWrapperBase, IChannelFactory<TInterface>
  {
    /// <summary>
    /// The wrapped factory is set once by the constructor and is never null afterwards, so the
    /// members below use it without checks.
    /// </summary>
    private readonly ChannelFactory<TInterface> _channelFactory;

    public ChannelFactoryWrapper(ChannelFactory<TInterface> channelFactory)
    {
      if (channelFactory == null)
        throw new ArgumentNullException(nameof(channelFactory));

      _channelFactory = channelFactory;
    }

    /// <summary>
    /// Each create call and Close take the same inherited _lock, so a wrapper shared between
    /// threads never creates a channel while its factory is being closed.
    /// </summary>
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
      lock (_lock)
      {
        // The token is cast with 'as', so an object that is not a SecurityToken is passed on as
        // null instead of failing here.
        return _channelFactory.CreateChannelWithIssuedToken(token as System.IdentityModel.Tokens.SecurityToken);
      }
    }

    public TInterface CreateChannelWithActAsToken(object token)
    {
      lock (_lock)
      {
        return _channelFactory.CreateChannelWithActAsToken(token as System.IdentityModel.Tokens.SecurityToken);
      }
    }

    /// <summary>
    /// This call takes no lock; it passes the factory's endpoint so the base class can apply the
    /// credentials to it.
    /// </summary>
    public void SetCredentials(ICredentials credentials)
    {
      SetCredentials(credentials, _channelFactory.Endpoint);
    }

    /// <summary>
    /// Closing under the lock waits for any channel creation that is still running on another
    /// thread.
    /// </summary>
    protected override void Close()
    {
      lock (_lock)
      {
        _channelFactory.Close();
      }
    }
  }
}
