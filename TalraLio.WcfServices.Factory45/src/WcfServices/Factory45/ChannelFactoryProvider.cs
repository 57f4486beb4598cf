// ReSharper disable once CheckNamespace
namespace TalraLio.WcfServices.Factory45
{
  using System;
  using System.IdentityModel.Tokens;
  using System.Linq;
  using System.ServiceModel;
  using System.ServiceModel.Channels;
  using System.ServiceModel.Security;

  using ChannelFactories;

  using ClientCredentials = System.ServiceModel.Description.ClientCredentials;

  /// <summary>
  /// A channel factory provider for creating WCF client factories.
  /// </summary>
  public sealed class ChannelFactoryProvider : ChannelFactories.ChannelFactoryProvider
    {
    // Because of the extreme simplicity of WCF's reliance on App/Web.config for
    // defining endpoint, service behaviors and all other plumbing, it's had to model
    // the exception cases where we need to explicitly configure these points in .NET code.
    
    // This is why this exists.
    
    // Essentially we use this class to create channels directly in code instead of in config.

    // Because the SecurityServiceProvider is going to be context aware, we want to inject
    // the User Identity through the client code and not use the application's global Use
    // Identity configuration setting (if specified).
    private readonly bool _useIdentityConfiguration;

    /// <summary>
    /// Defaults to not using the application's identity configuration, so a token can be supplied
    /// per channel from client code instead.
    /// </summary>
    public ChannelFactoryProvider()
    {
      _useIdentityConfiguration = false;
    }

    public ChannelFactoryProvider(bool useIdentityConfiguration)
    {
      _useIdentityConfiguration = useIdentityConfiguration;
    }

    public override ChannelFactories.IChannelFactory<T> Create<T>(string endpointName)
    {
      // A WS-Trust contract gets a WSTrustChannelFactory pinned to WS-Trust 1.3; every other
      // contract gets a plain ChannelFactory built from the named config endpoint.
      var channelFactory = typeof(T) == typeof(IWSTrustChannelContract)
        ? new WSTrustChannelFactory(endpointName) {TrustVersion = TrustVersion.WSTrust13} as ChannelFactory<T>
        : new ChannelFactory<T>(endpointName);

      // The flag is applied after construction so that every factory this provider builds carries
      // the same identity setting.
      if (channelFactory?.Credentials != null)
      {
        channelFactory.Credentials.UseIdentityConfiguration = _useIdentityConfiguration;
      }

      return new ChannelFactoryWrapper<T>(channelFactory);
    }

    public override ChannelFactories.IChannelFactory<T> Create<T>(ServiceEndpoint endpoint)
    {
      ChannelFactory<T> channelFactory;
      // For WS-Trust, the binding and Url are used when a binding is given; otherwise the factory
      // falls back to the endpoint's config name, and Address is not checked.
      if (typeof(T) == typeof(IWSTrustChannelContract))
      {
        channelFactory = endpoint.Binding != null
          ? new WSTrustChannelFactory(endpoint.Binding, endpoint.Url) {TrustVersion = TrustVersion.WSTrust13} as
            ChannelFactory<T>
          : new WSTrustChannelFactory(endpoint.Name) {TrustVersion = TrustVersion.WSTrust13} as ChannelFactory<T>;
      }
      else if (endpoint.Binding != null && endpoint.Address != null)
      {
        // Only a full binding and address pair builds the factory in code; anything less falls
        // through to the config name below.
        channelFactory = new ChannelFactory<T>(endpoint.Binding, endpoint.Address);

        // ToList is really important here to cache the enumerable
        // results since the collection may otherwise be modified.
        var customBehaviours = endpoint.Behaviours.ToList();
        // A factory already carries a default ClientCredentials behaviour, and the behaviour
        // collection allows only one of each type, so the default is removed before a supplied one
        // is added.
        if (customBehaviours.Exists(e => e is ClientCredentials))
        {
          channelFactory.Endpoint.EndpointBehaviors.Remove(typeof(ClientCredentials));
        }

        // Custom behaviours are added after the factory exists and before any channel is opened,
        // which is when they can still take effect.
        foreach (var behavior in customBehaviours)
        {
          channelFactory.Endpoint.EndpointBehaviors.Add(behavior);
        }
      }
      else
      {
        channelFactory = new ChannelFactory<T>(endpoint.Name);
      }

      if (channelFactory?.Credentials != null)
      {
        channelFactory.Credentials.UseIdentityConfiguration = _useIdentityConfiguration;
      }

      return new ChannelFactoryWrapper<T>(channelFactory);
    }

    /// <summary>
    /// The duplex overloads hand back the custom factory so that callers can reach the Act As and
    /// Issued Token methods.
    /// </summary>
    public override IDuplexChannelFactory<T> Create<T>(object callbackObject, string endpointName)
    {
      return new DuplexChannelFactoryWrapper<T>(new CustomDuplexChannelFactory<T>(callbackObject, endpointName));
    }

    public override IDuplexChannelFactory<T> Create<T>(Type callbackType, string endpointName)
    {
      return new DuplexChannelFactoryWrapper<T>(new CustomDuplexChannelFactory<T>(callbackType, endpointName));
    }

    public override IDuplexChannelFactory<T> Create<T>(Type callbackType, ServiceEndpoint endpoint)
    {
      // Without both an address and a binding, this falls back to the config-name overload, using
      // the endpoint's Name.
      if (endpoint.Address != null && endpoint.Binding != null)
      {
        var channelFactory = new CustomDuplexChannelFactory<T>(callbackType, endpoint.Binding, endpoint.Address);
        return new DuplexChannelFactoryWrapper<T>(Configure(channelFactory, endpoint));
      }

      return Create<T>(callbackType, endpoint.Name);
    }

    public override IDuplexChannelFactory<T> Create<T>(object callbackObject, ServiceEndpoint endpoint)
    {
      // Follows the same steps as the non-duplex endpoint overload, but the identity flag is set
      // only on this code-built path; the config-name fallback leaves the factory's default.
      if (endpoint.Binding != null && endpoint.Address != null)
      {
        var channelFactory = new CustomDuplexChannelFactory<T>(callbackObject, endpoint.Binding, endpoint.Address);
        return new DuplexChannelFactoryWrapper<T>(Configure(channelFactory, endpoint));
      }

      return Create<T>(callbackObject, endpoint.Name);
    }

    /// <summary>
    /// Adds the endpoint's custom behaviours to a duplex factory built in code and sets the
    /// identity flag on it.
    /// </summary>
    private CustomDuplexChannelFactory<T> Configure<T>(CustomDuplexChannelFactory<T> channelFactory, ServiceEndpoint endpoint)
    {
      // ToList is really important here to cache the enumerable
      // results since the collection may otherwise be modified.
      var customBehaviours = endpoint.Behaviours.ToList();
      if (customBehaviours.Exists(e => e is ClientCredentials))
      {
        channelFactory.Endpoint.EndpointBehaviors.Remove(typeof(ClientCredentials));
      }

      foreach (var behavior in customBehaviours)
      {
        channelFactory.Endpoint.EndpointBehaviors.Add(behavior);
      }

      if (channelFactory.Credentials != null)
      {
        channelFactory.Credentials.UseIdentityConfiguration = _useIdentityConfiguration;
      }

      return channelFactory;
    }
  }
}
