/*
 * Builds client objects for service contracts. Create<T>() looks up the contract's endpoint in the
 * resolver and wraps it in a ServiceCallInterceptor that opens a fresh channel per call. It then
 * returns a Castle interface proxy with no target. The duplex Create builds its own channel
 * factory from an endpoint name suffixed with the CommsType app setting and returns one channel.
 * Both paths take credentials from the static CredentialsProvider, which every ServiceFactory
 * shares and which is read at each Create call.
 */
using Castle.DynamicProxy;
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.WcfServices.ChannelFactories;
using TalraLio.WcfServices.Interceptors;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace TalraLio.WcfServices
{
	public sealed class ServiceFactory : IServiceFactory
	{
		private readonly ProxyGenerator _proxyGenerator;
		private readonly IConfigEditor _configEditor;
		private readonly IServiceResolver _resolver;
		private readonly bool _fallBackOnTotalSpeechConfig;

		public static ICredentialsProvider CredentialsProvider { get; set; }

		public ServiceFactory() : this((IServiceResolver)ServiceResolver.Instance, true) { }
		public ServiceFactory(bool fallBackOnTotalSpeechConfig) : this((IServiceResolver)ServiceResolver.Instance, fallBackOnTotalSpeechConfig) {}

		public ServiceFactory(IServiceResolver resolver, bool fallBackOnTotalSpeechConfig)
		{
			_resolver = resolver;
			_proxyGenerator = new ProxyGenerator();
			_fallBackOnTotalSpeechConfig = fallBackOnTotalSpeechConfig;
			_configEditor = _fallBackOnTotalSpeechConfig ? ClientConfigHelper.GetCorrectConfigEditor() : new ConfigEditor();
		}

		public T Create<T>() where T : class
		{
			var endpoint = _resolver.Resolve<T>(GetCommunicationType());
			var serviceCallInterceptor = new ServiceCallInterceptor<T>(endpoint.Name, _configEditor, CredentialsProvider);
			
			// The proxy has no target, so every call on it is served by the interceptor's per-call
			// channel.
			return _proxyGenerator.CreateInterfaceProxyWithoutTarget<T>(serviceCallInterceptor);
		}

		public T Create<T>(object callback, string endpointName) where T : class
		{
			// For example, endpointName "SessionService" with a CommsType of "Http" gives the
			// configuration name "SessionServiceHttp".
			var endpoint = $"{endpointName}{GetCommunicationType()}";

			var factory = _configEditor == null || _configEditor.IsCurrentAppConfig()
				? new DuplexChannelFactory<T>(callback, endpoint)
				: new CustomDuplexChannelFactory<T>(callback, endpoint, _configEditor);

			if (CredentialsProvider != null)
			{
				var credentials = CredentialsProvider.GetCredentials();
				if (credentials != null)
				{
					var clientCredentials = factory.Endpoint.Behaviors.Find<ClientCredentials>();
					WCFUtilities.SetCredentials(clientCredentials, credentials);
				}
			}

			// The channel is returned unwrapped, so closing or aborting it is up to the caller.
			return factory.CreateChannel();
		}

		private string GetCommunicationType()
		{
			return _configEditor.GetAppSetting("CommsType");
		}
	}
}
