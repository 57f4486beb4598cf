/*
 * Base for channel factory wrappers. It supplies the lock subclasses share, applies credentials to
 * an endpoint's ClientCredentials behaviour, remembers the last set applied, and runs the subclass
 * Close on Dispose. RequiresCredentials lets a caller skip reapplying credentials equal to the
 * remembered ones.
 */
using TalraLio.Core;
using TalraLio.Core.Credentials;
using System;
using System.ServiceModel.Description;

namespace TalraLio.WcfServices.ChannelFactories
{
	using ServiceEndpoint = System.ServiceModel.Description.ServiceEndpoint;

	public abstract class ChannelFactoryWrapperBase : IDisposable
	{
		protected readonly object _lock = new object();
		private ICredentials _credentials;
		private bool _disposed;

		protected abstract void Close();

		protected void SetCredentials(ICredentials credentials, ServiceEndpoint serviceEndpoint)
		{
			if (credentials == null)
			{
				throw new ArgumentNullException("credentials");
			}
			if (serviceEndpoint == null)
			{
				throw new ArgumentNullException("serviceEndpoint");
			}

			lock (_lock)
			{
				var clientCredentials = serviceEndpoint.Behaviors.Find<ClientCredentials>();
				// With no ClientCredentials behaviour nothing is applied and _credentials keeps
				// its old value, so RequiresCredentials still returns true for these credentials.
				if (clientCredentials != null)
				{
					WCFUtilities.SetCredentials(clientCredentials, credentials);
					_credentials = credentials;
				}
			}
		}

		public bool RequiresCredentials(ICredentials credentials)
		{
			lock (_lock)
			{
				// Returns false only when credentials were stored earlier and compare Equal.
				// Before any successful SetCredentials, the answer is always true.
				if (_credentials != null && _credentials.Equals(credentials))
				{
					return false;
				}
				return true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected void Dispose(bool disposing)
		{
			// _disposed makes a second Dispose a no-op, so Close runs at most once.
			if (!_disposed)
			{
				if (disposing)
				{
					Close();
				}
				_disposed = true;
			}
		}
	}
}
