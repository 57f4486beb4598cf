/*
 * Castle DynamicProxy interceptors that turn a call on a proxy of a service contract into a call
 * on a WCF channel. ServiceCallInterceptor owns a ChannelFactory built from an endpoint name, and
 * ServiceCallInterceptor2 takes an IChannelFactory plus an optional address. Both create a channel
 * per invocation, invoke the method on it by reflection, and in finally Close an Opened channel or
 * Abort it otherwise. ServiceCallInterceptorWithToken swaps in token-based channel creation by
 * overriding CreateProxy. ServiceCallRawInterceptor forwards calls to one fixed channel, and
 * ServiceErrorInterceptor reports exceptions to an optional handler before rethrowing.
 */
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.WcfServices.ChannelFactories;
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Castle.DynamicProxy;

namespace TalraLio.WcfServices.Interceptors
{
	public class ServiceCallInterceptorWithToken<TInterface> : ServiceCallInterceptor2<TInterface> where TInterface : class
	{
		private readonly ITokenProvider _tokenProvider;
		private readonly TokenAction _tokenAction;

		/// <summary>
		/// The base receives a null address, which goes unused because this class overrides
		/// CreateProxy.
		/// </summary>
		public ServiceCallInterceptorWithToken(IChannelFactory<TInterface> channelFactory, ITokenProvider tokenProvider, TokenAction tokenAction = TokenAction.IssuedToken)
			: base(channelFactory, null)
		{
			if (tokenProvider == null)
			{
				throw new ArgumentNullException("tokenProvider");
			}
			_tokenAction = tokenAction;
			_tokenProvider = tokenProvider;
		}

		protected override TInterface CreateProxy()
		{
			// CreateProxy runs once per intercepted call, so a token is fetched for every call.
			var token = _tokenProvider.GetToken();
			

			// ChannelFactoryWrapper throws NotSupportedException for both token methods, so this
			// class needs an IChannelFactory that implements them.
			if (_tokenAction == TokenAction.IssuedToken)
			{
				return _channelFactory.CreateChannelWithIssuedToken(token);
			}
			return _channelFactory.CreateChannelWithActAsToken(token);

		}
	}

	internal class ServiceCallRawInterceptor<TInterface> : IInterceptor where TInterface : class
	{
		private readonly TInterface _channel;
        public ServiceCallRawInterceptor(TInterface channel)
		{
			// The channel serves every call and is never closed here; its lifetime rests with
			// whoever supplied it.
			_channel = channel;
		}

		public void Intercept(IInvocation invocation)
		{
			try
			{
				invocation.ReturnValue = invocation.Method.Invoke(_channel, invocation.Arguments);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Method.Invoke wraps the service's exception in TargetInvocationException.
				// Rethrowing the inner one lets callers catch FaultException and similar types
				// directly.
				throw ex.InnerException ?? ex;
			}
		}
	}

	internal class ServiceErrorInterceptor : IInterceptor
	{
		private readonly IServiceErrorHandler _errorHandler;

		public ServiceErrorInterceptor(IServiceErrorHandler errorHandler)
		{
			_errorHandler = errorHandler;
		}

		public void Intercept(IInvocation invocation)
		{
			try
			{
				invocation.Proceed();
			}
			catch (Exception exception)
			{
				if (_errorHandler != null)
				{
					_errorHandler.HandleException(exception);
				}
				// The original exception is rethrown whether or not a handler exists, so the
				// handler only observes it.
				throw;
			}
		}
	}

	public class ServiceCallInterceptor2<TInterface> : IInterceptor where TInterface : class
	{
		protected readonly IChannelFactory<TInterface> _channelFactory;
		private readonly EndpointAddress _endpointAddress;

		public ServiceCallInterceptor2(IChannelFactory<TInterface> channelFactory, EndpointAddress endpointAddress)
		{
			if (channelFactory == null)
			{
				throw new ArgumentNullException("channelFactory");
			}
			_channelFactory = channelFactory;
			_endpointAddress = endpointAddress;
		}
		
		public ServiceCallInterceptor2(IChannelFactory<TInterface> channelFactory)
			: this(channelFactory, null) { }

		protected virtual TInterface CreateProxy()
		{
			if (_endpointAddress != null)
			{
				return _channelFactory.CreateChannel(_endpointAddress);
			}
			return _channelFactory.CreateChannel();
		}

		public void Intercept(IInvocation invocation)
		{
			TInterface channel = null;
			try
			{
				// If CreateProxy throws, channel stays null and the finally block does nothing.
				channel = CreateProxy();
				invocation.ReturnValue = invocation.Method.Invoke(channel, invocation.Arguments);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException ?? ex;
			}
			finally
			{
				var clientChannel = channel as IClientChannel;
				if (clientChannel != null)
				{
					// Close on a Faulted channel throws, so any state other than Opened is aborted
					// instead. If Close itself throws, that exception leaves Intercept.
					if (clientChannel.State == CommunicationState.Opened)
					{
						clientChannel.Close();
					}
					else
					{
						clientChannel.Abort();
					}
				}
			}
		}
	}

	public class ServiceCallInterceptor<T> : IDisposable, IInterceptor where T : class
	{
		private System.ServiceModel.ChannelFactory<T> _channelFactory;
		private bool _disposed;

		public ServiceCallInterceptor(string endpointName, IConfigEditor configEditor)
			: this(endpointName, configEditor, null) { }

		public ServiceCallInterceptor(string endpointName, IConfigEditor configEditor, ICredentialsProvider credentialsProvider)
		{
			// A null editor, or one for the running application's own config, uses the standard
			// ChannelFactory, which looks the endpoint name up in the application configuration.
			// Otherwise CustomChannelFactory is given the editor.
			if (configEditor == null || configEditor.IsCurrentAppConfig())
			{
				_channelFactory = new System.ServiceModel.ChannelFactory<T>(endpointName);
			}
			else
			{
				_channelFactory = new CustomChannelFactory<T>(endpointName, configEditor);
			}
			
			SetCredentials(credentialsProvider);
		}

		/// <summary>
		/// Credentials are applied once, at construction, not per call. A null provider or null
		/// credentials leaves the factory's defaults.
		/// </summary>
		private void SetCredentials(ICredentialsProvider credentialsProvider)
		{
			if (credentialsProvider != null)
			{
				var credentials = credentialsProvider.GetCredentials();
				if (credentials != null)
				{
					var clientCredentials = _channelFactory.Endpoint.Behaviors.Find<ClientCredentials>();
					WCFUtilities.SetCredentials(clientCredentials, credentials);
				}
			}
		}

		public void Intercept(IInvocation invocation)
		{
			T channel = null;
			try
			{
				channel = _channelFactory.CreateChannel();
				invocation.ReturnValue = invocation.Method.Invoke(channel, invocation.Arguments);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException ?? ex;
			}
			finally
			{
				var clientChannel = channel as IClientChannel;
				if (clientChannel != null)
				{
					if (clientChannel.State == CommunicationState.Opened)
					{
						clientChannel.Close();
					}
					else
					{
						clientChannel.Abort();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Repeat calls are no-ops, and the factory is closed only when disposing is true.
			if (!_disposed)
			{
				if (disposing && (_channelFactory != null))
				{
					_channelFactory.Close();
				}

				_channelFactory = null;
				_disposed = true;
			}
		}
	}
}
