/*
 * Builds client proxies for service contracts. Each path resolves a ServiceEndpoint for the
 * contract, gets a channel factory, applies credentials if the factory asks for them, and then
 * returns either a channel or a Castle DynamicProxy with an error interceptor in front. Most
 * non-duplex paths share channel factories through a per-contract-type cache; duplex factories are
 * built anew on each call. Changing the config editor disposes and drops the cached factories,
 * while a credentials change drops them without disposing. The factory cache and the settings set
 * through the Set methods are guarded by one lock.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.WcfServices.ChannelFactories;
using TalraLio.WcfServices.Interceptors;
using Castle.DynamicProxy;

namespace TalraLio.WcfServices
{
  public sealed class ServiceFactory2 : IServiceFactory2
  {
    /// <summary>
    /// Held while the cache is read or filled and while any setting is replaced, so that a factory
    /// is built and stored as one step.
    /// </summary>
    private readonly object _lock = new object();

    // Channel factory cache.
    private readonly Dictionary<Type, IChannelFactory> _channelFactories;
    /// <summary>
    /// Starts as a ChannelFactoryProvider and can be replaced through SetChannelFactoryProvider.
    /// </summary>
    private IChannelFactoryProvider _channelFactoryProvider;
    /// <summary>
    /// Used by overloads that take no credentials provider; SetCredentialsProvider also subscribes
    /// to its CredentialsChanged event.
    /// </summary>
    private ICredentialsProvider _credentialsProvider;
    /// <summary>
    /// When null, the raw-channel and duplex overloads return the bare channel; the Create
    /// overloads pass it to ServiceErrorInterceptor even when it is null.
    /// </summary>
    private IServiceErrorHandler _errorHandler;
    private readonly ProxyGenerator _proxyGenerator;
    /// <summary>
    /// Null means factories are built from the current application configuration; the editor also
    /// supplies the CommsType setting.
    /// </summary>
    private IConfigEditor _configEditor;

    /// <summary>
    /// Starts with an empty cache and no credentials provider, error handler or config editor.
    /// </summary>
    internal ServiceFactory2()
    {
      _channelFactories = new Dictionary<Type, IChannelFactory>();
      _channelFactoryProvider = new ChannelFactoryProvider();
      _proxyGenerator = new ProxyGenerator();
    }

    #region IServiceFactory Members
    /// <summary>
    /// Create raw channel, allowing service-unsafe usage, e.g. the IClientChannel members.
    /// </summary>
    public TInterface CreateRawChannel<TInterface>() where TInterface : class
    {
      // Uses ServiceResolver.Instance, not the federated resolver.
      return CreateRawChannel<TInterface>(ServiceResolver.Instance);
    }

    public TInterface CreateRawChannel<TInterface>(ITokenProvider tokenProvider, TokenAction tokenAction) where TInterface : class
    {
      // The factory comes from the cache, and the stored credentials are applied to it before the
      // token is used.
      IChannelFactory<TInterface> channelFactory = GetChannelFactory<TInterface>(ServiceResolver.Instance);

      SetCredentialsIfRequired(channelFactory);

      // The token is fetched once per call, and the resulting channel is returned without the
      // error-handling wrapper.
      object token = tokenProvider.GetToken();
      
      // ActAs (PassToken, CreateActAsToken) takes the act-as path; Issued (IssuedToken) uses the
      // token as an issued token.
      if (tokenAction == TokenAction.CreateActAsToken)
      {
        return channelFactory.CreateChannelWithActAsToken(token);
      }

      // Only CreateActAsToken selects the act-as call; every other value, PassToken included,
      // reaches CreateChannelWithIssuedToken.
      return channelFactory.CreateChannelWithIssuedToken(token);
    }

    public TInterface CreateRawChannel<TInterface>(IServiceResolver resolver) where TInterface : class
    {
      IChannelFactory<TInterface> channelFactory = GetChannelFactory<TInterface>(resolver);
      
      SetCredentialsIfRequired(channelFactory);
      
      var interfaceProxyWithoutTarget = channelFactory.CreateChannel();

      if (_errorHandler == null)
      {
        return interfaceProxyWithoutTarget;
      }

      // The proxy has no target and implements TInterface plus IClientChannel. Castle runs
      // interceptors in the order given, so the error interceptor comes before the one holding the
      // real channel.
      return (TInterface)(object)_proxyGenerator.CreateInterfaceProxyWithoutTarget(typeof(TInterface), new[] { typeof(IClientChannel) },
        new ServiceErrorInterceptor(_errorHandler),
        new ServiceCallRawInterceptor<TInterface>(interfaceProxyWithoutTarget));
    }

    public TInterface CreateRawChannel<TInterface>(ICredentialsProvider credentialsProvider) where TInterface : class
    {
      // The factory is still the cached, shared one, so these credentials are set on the same
      // factory object that later calls for this contract receive.
      IChannelFactory<TInterface> channelFactory = GetChannelFactory<TInterface>(ServiceResolver.Instance);

      SetCredentialsIfRequired(channelFactory, credentialsProvider);

      var interfaceProxyWithoutTarget = channelFactory.CreateChannel();

      if (_errorHandler == null)
      {
        return interfaceProxyWithoutTarget;
      }

      return (TInterface)(object)_proxyGenerator.CreateInterfaceProxyWithoutTarget(typeof(TInterface), new[] { typeof(IClientChannel) },
        new ServiceErrorInterceptor(_errorHandler),
        new ServiceCallRawInterceptor<TInterface>(interfaceProxyWithoutTarget));
    }

    public TInterface Create<TInterface>(EndpointAddress endpointAddress) where TInterface : class
    {
      // These overloads all end in the three-argument Create, with the endpoint address defaulting
      // to null and caching defaulting to true.
      return Create<TInterface>(ServiceResolver.Instance, endpointAddress);
    }

    public TInterface Create<TInterface>() where TInterface : class
    {
      return Create<TInterface>(ServiceResolver.Instance);
    }

    public TInterface Create<TInterface>(bool cacheChannelFactories) where TInterface : class
    {
      return Create<TInterface>(ServiceResolver.Instance, cacheChannelFactories);
    }

    public TInterface Create<TInterface>(IServiceResolver resolver) where TInterface : class
    {
      // The cast picks the EndpointAddress overload for the null argument.
      return Create<TInterface>(resolver, (EndpointAddress)null);
    }

    public TInterface Create<TInterface>(IServiceResolver resolver, bool cacheChannelFactories) where TInterface : class
    {
      return Create<TInterface>(resolver, null, cacheChannelFactories);
    }

    public TInterface Create<TInterface>(IServiceResolver resolver, EndpointAddress endpointAddress) where TInterface : class
    {
      return Create<TInterface>(resolver, endpointAddress, true);
    }

    public TInterface Create<TInterface>(IServiceResolver resolver, EndpointAddress endpointAddress, bool cacheChannelFactories) where TInterface : class
    {
      // When cacheChannelFactories is false, a new factory is built for this call and never
      // stored.
      IChannelFactory<TInterface> channelFactory = GetChannelFactory<TInterface>(resolver, cacheChannelFactories);
      
      SetCredentialsIfRequired(channelFactory);

      // No channel is created here. The interceptors get the factory and the optional address
      // instead of a channel.
      return _proxyGenerator.CreateInterfaceProxyWithoutTarget<TInterface>(
        new ServiceErrorInterceptor(_errorHandler),
        new ServiceCallInterceptor2<TInterface>(channelFactory, endpointAddress));
    }

    public TInterface Create<TInterface>(ICredentialsProvider credentialsProvider) where TInterface : class
    {
      // Unlike the other paths, Resolve gets no communication type and the cache is skipped, so
      // each call builds an uncached factory from the endpoint.
      var serviceEndpoint = ServiceResolver.Instance.Resolve<TInterface>();
      var channelFactory = _channelFactoryProvider.Create<TInterface>(serviceEndpoint);

      SetCredentialsIfRequired(channelFactory, credentialsProvider);

      return _proxyGenerator.CreateInterfaceProxyWithoutTarget<TInterface>(
        new ServiceErrorInterceptor(_errorHandler),
        new ServiceCallInterceptor2<TInterface>(channelFactory, null));
    }

    public TInterface Create<TInterface>(ITokenProvider tokenProvider, TokenAction tokenAction = TokenAction.PassToken) where TInterface : class
    {
      // No credentials are applied on this path; the token provider and action go to the
      // interceptor.
      IChannelFactory<TInterface> channelFactory = GetChannelFactory<TInterface>(ServiceResolver.Instance);

      return _proxyGenerator.CreateInterfaceProxyWithoutTarget<TInterface>(
        new ServiceErrorInterceptor(_errorHandler),
        new ServiceCallInterceptorWithToken<TInterface>(channelFactory, tokenProvider, tokenAction));
    }
    #endregion

    #region IDuplexServiceFactory Members
    public TInterface Create<TInterface>(object callback) where TInterface : class
    {
      return Create<TInterface>(callback, ServiceResolver.Instance);
    }

    public TInterface Create<TInterface>(object callback, ICredentialsProvider credentialsProvider) where TInterface : class
    {
      return Create<TInterface>(callback, ServiceResolver.Instance, credentialsProvider);
    }

    public TInterface Create<TInterface>(object callback, IServiceResolver resolver) where TInterface : class
    {
      // Falls back to the stored credentials provider.
      return Create<TInterface>(callback, resolver, _credentialsProvider);
    }

    public TInterface Create<TInterface>(object callback, IServiceResolver resolver, ICredentialsProvider credentialsProvider) where TInterface : class
    {
      // The callback's runtime type selects the Type overload, so the config editor is checked. A
      // null callback throws here at GetType.
      IDuplexChannelFactory<TInterface> channelFactory = CreateDuplexChannelFactory<TInterface>(callback.GetType(), resolver);

      SetCredentialsIfRequired(channelFactory, credentialsProvider);

      // InstanceContext wraps the callback object that the duplex channel is built around.
      var interfaceProxyWithoutTarget = channelFactory.CreateChannel(new InstanceContext(callback));

      if (_errorHandler == null)
      {
        return interfaceProxyWithoutTarget;
      }

      return (TInterface)(object)_proxyGenerator
        .CreateInterfaceProxyWithoutTarget(typeof(TInterface), new[] { typeof(IClientChannel) },
          new ServiceErrorInterceptor(_errorHandler),
          new ServiceCallRawInterceptor<TInterface>(interfaceProxyWithoutTarget));
    }
    #endregion

    #region ICommonServiceFactory Members
    public IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface, TCallbackType>(IServiceResolver serviceResolver) where TInterface : class
    {
      // The callback type comes from the type argument rather than from an instance.
      return CreateDuplexChannelFactory<TInterface>(typeof(TCallbackType), serviceResolver);
    }

    public IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface>(object callbackObject, ICredentialsProvider credentialsProvider, IServiceResolver resolver) where TInterface : class
    {
      // Passing the object selects the private object overload, which hands the endpoint straight
      // to the provider and never consults the config editor.
      IDuplexChannelFactory<TInterface> channelFactory = CreateDuplexChannelFactory<TInterface>(callbackObject, resolver);

      SetCredentialsIfRequired(channelFactory, credentialsProvider);

      return channelFactory;
    }

    public IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface>(object callbackObject, ICredentialsProvider credentialsProvider) where TInterface : class
    {
      IDuplexChannelFactory<TInterface> channelFactory = CreateDuplexChannelFactory<TInterface>(callbackObject, ServiceResolver.Instance);

      SetCredentialsIfRequired(channelFactory, credentialsProvider);

      return channelFactory;
    }

    public IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface>(Type callbackType, ICredentialsProvider credentialsProvider) where TInterface : class
    {
      // The Type overload builds from the endpoint name through the editor when the editor is not
      // the current app config.
      IDuplexChannelFactory<TInterface> channelFactory = CreateDuplexChannelFactory<TInterface>(callbackType, ServiceResolver.Instance);

      SetCredentialsIfRequired(channelFactory, credentialsProvider);

      return channelFactory;
    }

    public void SetConfigEditor(IConfigEditor configEditor)
    {
      lock (_lock)
      {
        // An editor with the same file path, compared ignoring case (App.config and app.CONFIG
        // match), is a no-op and keeps the cache. A null editor or a different path falls through.
        if (_configEditor != null && configEditor != null && string.Equals(_configEditor.FilePath, configEditor.FilePath, StringComparison.InvariantCultureIgnoreCase))
        {
          return;
        }

        // Cached factories may have been built from the previous editor's settings, so each one is
        // disposed and the cache is emptied.
        _configEditor = configEditor;

        foreach (var channelFactory in _channelFactories.Values)
        {
          channelFactory.Dispose();
        }

        _channelFactories.Clear();
      }
    }

    public void SetChannelFactoryProvider(IChannelFactoryProvider channelFactoryProvider)
    {
      lock (_lock)
      {
        // Factories already in the cache are kept; only factories built after this call use the
        // new provider.
        _channelFactoryProvider = channelFactoryProvider;
      }
    }

    public void SetCredentialsProvider(ICredentialsProvider credentialsProvider)
    {
      lock (_lock)
      {
        // Unsubscribing stops the old provider's events from clearing this cache, and it releases
        // that provider's reference to this instance.
        if (_credentialsProvider != null)
        {
          _credentialsProvider.CredentialsChanged -= OnCredentialsChanged;          
        }

        _credentialsProvider = credentialsProvider;

        if (_credentialsProvider != null)
        {
          _credentialsProvider.CredentialsChanged += OnCredentialsChanged;          
        }
      }
    }

    private void OnCredentialsChanged(object sender, EventArgs e)
    {
      lock (_lock)
      {
        // Unlike SetConfigEditor, the entries are dropped without Dispose. The next request for
        // each contract builds a new factory.
        _channelFactories.Clear();
      }
    }

    public void SetErrorHandler(IServiceErrorHandler errorHandler)
    {
      lock (_lock)
      {
        // New proxies use this handler; proxies built earlier keep the interceptor made with the
        // old one.
        _errorHandler = errorHandler;
      }
    }
    #endregion

    /// <summary>
    /// Resolving the endpoint and reading its Name happen outside the lock on every call, even when
    /// the cache already holds a factory.
    /// </summary>
    private IChannelFactory<TInterface> GetChannelFactory<TInterface>(IServiceResolver serviceResolver, bool cacheChannelFactories = true) where TInterface : class
    {
      ServiceEndpoint serviceEndpoint = serviceResolver.Resolve<TInterface>(CommunicationType);
      string serviceName = serviceEndpoint.Name;
      Type type = typeof(TInterface);

      IChannelFactory<TInterface> factory;
      lock (_lock)
      {
        // Search the cache first
        if (!_channelFactories.ContainsKey(type) || !cacheChannelFactories)
        {
          // An endpoint carrying both a binding and an address wins. Reading Binding may build it
          // through BindingProvider. Otherwise the factory is built by name from the app config,
          // or through the editor when that editor is not the current app config.
          if (serviceEndpoint.Binding != null && serviceEndpoint.Address != null)
          {
            factory = _channelFactoryProvider.Create<TInterface>(serviceEndpoint);
          }
          else if (_configEditor == null || _configEditor.IsCurrentAppConfig())
          {
            factory = _channelFactoryProvider.Create<TInterface>(serviceName);
          }
          else
          {
            factory = _channelFactoryProvider.Create<TInterface>(serviceName, _configEditor);
          }

          if (!cacheChannelFactories)
          {
            // The uncached factory bypasses the dictionary, so any cached factory for the same
            // type stays in place.
            return factory;
          }

          // With caching on, this is reached only when the key is missing, so Add cannot meet a
          // duplicate key while the lock is held.
          _channelFactories.Add(type, factory);
        }

        // The cast holds because the key is typeof(TInterface), and only an
        // IChannelFactory<TInterface> is stored under it.
        factory = (IChannelFactory<TInterface>)_channelFactories[type];
      }

      return factory;
    }

    private IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface>(object callbackObject, IServiceResolver serviceResolver) where TInterface : class
    {
      ServiceEndpoint serviceEndpoint = serviceResolver.Resolve<TInterface>(CommunicationType);

      // No cache and no config editor check; the provider gets the callback object and the whole
      // endpoint.
      return _channelFactoryProvider.Create<TInterface>(callbackObject, serviceEndpoint);
    }

    private IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface>(Type callbackType, IServiceResolver serviceResolver) where TInterface : class
    {
      ServiceEndpoint serviceEndpoint = serviceResolver.Resolve<TInterface>(CommunicationType);

      IDuplexChannelFactory<TInterface> factory;
      if (_configEditor == null || _configEditor.IsCurrentAppConfig())
      {
        // The cast to object selects the provider overload that takes a callback object, so the
        // Type itself is passed as that argument.
        factory = _channelFactoryProvider.Create<TInterface>((object)callbackType, serviceEndpoint);
      }
      else
      {
        factory = _channelFactoryProvider.Create<TInterface>(callbackType, serviceEndpoint.Name, _configEditor);
      }

      return factory;
    }

    private void SetCredentialsIfRequired(IChannelFactory channelFactory)
    {
      SetCredentialsIfRequired(channelFactory, _credentialsProvider);
    }

    private void SetCredentialsIfRequired(IChannelFactory channelFactory, ICredentialsProvider credentialsProvider)
    {
      // Nothing happens with a null provider, null credentials or a null factory. The factory
      // decides through RequiresCredentials whether to take them.
      if (credentialsProvider != null)
      {
        ICredentials credentials = credentialsProvider.GetCredentials();

        if (credentials != null && channelFactory != null && channelFactory.RequiresCredentials(credentials))
        {
          channelFactory.SetCredentials(credentials);
        }
      }
    }

    private string CommunicationType
    {
      get
      {
        // Read again on every call and passed to each Resolve that takes it; with no editor, it is
        // an empty string.
        return _configEditor != null ? _configEditor.GetAppSetting("CommsType") : string.Empty;
      }
    }

    /// <summary>
    /// Built eagerly at type initialization, and Instance returns this same object.
    /// </summary>
    private static readonly IServiceFactory2 _instance = new ServiceFactory2();

    public static IServiceFactory2 Instance { get { return _instance; } }
  }
}
