using System;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.WcfServices.ChannelFactories;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Factory contract for client channels. The Create overloads that take a callback produce
    /// duplex channels. The setters replace the collaborators used by later calls.
    /// </summary>
    public interface IServiceFactory2
    {
        /// <summary>
        /// Creates a channel directly.
        /// </summary>
        /// <typeparam name="TInterface">Service contract interface</typeparam>
        TInterface CreateRawChannel<TInterface>() where TInterface : class;

        /// <summary>
        /// Creates a channel directly.
        /// </summary>
        /// <typeparam name="TInterface">Service contract interface</typeparam>
        TInterface CreateRawChannel<TInterface>(ITokenProvider tokenProvider, TokenAction tokenAction) where TInterface : class;

        /// <summary>
        /// Creates a channel directly.
        /// </summary>
        /// <typeparam name="TInterface">Service contract interface</typeparam>
        TInterface CreateRawChannel<TInterface>(ICredentialsProvider credentialsProvider) where TInterface : class;

        /// <summary>
        /// Creates a channel directly.
        /// </summary>
        /// <typeparam name="TInterface">Service contract interface</typeparam>
        TInterface CreateRawChannel<TInterface>(IServiceResolver serviceResolver) where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>() where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory.
        /// <param name="cacheChanneFactories">Cache ChannelFactories</param>
        /// </summary>
        TInterface Create<TInterface>(bool cacheChanneFactories) where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(System.ServiceModel.EndpointAddress endpointAddress) where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(IServiceResolver serviceResolver) where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(IServiceResolver serviceResolver, bool cacheChannelFactories) where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(ICredentialsProvider credentialsProvider) where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory
        /// </summary>
        TInterface Create<TInterface>(ITokenProvider tokenProvider, TokenAction tokenAction = TokenAction.ActAs) where TInterface : class;

        /// <summary>
        /// Creates a duplex ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(object callback) where TInterface : class;

        /// <summary>
        /// Creates a duplex ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(object callback, ICredentialsProvider credentialsProvider) where TInterface : class;

        /// <summary>
        /// Creates a duplex ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(object callback, IServiceResolver serviceResolver) where TInterface : class;

        /// <summary>
        /// Creates a duplex ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(object callback, IServiceResolver serviceResolver, ICredentialsProvider credentialsProvider) where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(IServiceResolver resolver, EndpointAddress endpointAddress) where TInterface : class;

        /// <summary>
        /// Creates a ChannelFactory.
        /// </summary>
        TInterface Create<TInterface>(IServiceResolver resolver, EndpointAddress endpointAddress, bool cacheChannelFactories) where TInterface : class;

        /// <summary>
        /// Replaces the provider used to build channel factories for later calls.
        /// </summary>
        void SetChannelFactoryProvider(IChannelFactoryProvider channelFactoryProvider);
        /// <summary>
        /// Replaces the config editor used to read endpoint settings for later calls.
        /// </summary>
        void SetConfigEditor(IConfigEditor configEditor);
        void SetCredentialsProvider(ICredentialsProvider credentialsProvider);
        /// <summary>
        /// Sets the handler for exceptions raised while creating services.
        /// </summary>
        void SetErrorHandler(IServiceErrorHandler errorHandler);

        /// <summary>
        /// Returns the duplex factory itself rather than a channel, so the caller owns the factory
        /// and must dispose of it.
        /// </summary>
        IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface>(object callbackObject, ICredentialsProvider credentialsProvider) where TInterface : class;
        IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface>(object callbackObject, ICredentialsProvider credentialsProvider, IServiceResolver resolver) where TInterface : class;
        IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface>(Type callbackType, ICredentialsProvider credentialsProvider) where TInterface : class;
        /// <summary>
        /// The callback is given as a type parameter instead of an instance.
        /// </summary>
        IDuplexChannelFactory<TInterface> CreateDuplexChannelFactory<TInterface, TCallbackInterface>(IServiceResolver serviceResolver) where TInterface : class;
    }
}
