/*
 * Keeps a string-keyed table of endpoint descriptions and hands them out by contract type. Both
 * Register overloads validate an endpoint and store it under a type's full name. Resolve<T> reads
 * it back by typeof(T).FullName and throws ArgumentException when nothing was stored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TalraLio.WcfServices
{
	public abstract class ServiceResolverBase : IServiceResolver2, IServiceResolver
	{
		/// <summary>
		/// Keys are Type.FullName strings such as "TalraLio.WcfServices.IBhUserService". The
		/// default comparer makes lookups case-sensitive.
		/// </summary>
		protected readonly Dictionary<string, ServiceEndpoint> ServiceEndpoints = new Dictionary<string, ServiceEndpoint>();

		public ServiceEndpoint Resolve<T>(string commsType)
		{
			// The comms type goes on a copy, so the stored endpoint stays as registered.
			var endpoint = Resolve<T>().Copy();
			endpoint.CommsType = commsType;
			return endpoint;
		}

		public ServiceEndpoint Resolve<T>()
		{
			var type = typeof(T);
			if (!ServiceEndpoints.ContainsKey(type.FullName))
			{
				// The message gives only the short type name, without the namespace.
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Could not resolve endpoint for service {0}", type.Name));
			}
			return ServiceEndpoints[type.FullName];
		}

		public void Register<T>(ServiceEndpoint serviceEndpoint)
		{
			Register(typeof(T).FullName, serviceEndpoint);
		}

		protected void Register(string typeName, ServiceEndpoint serviceEndpoint)
		{
			Validate(serviceEndpoint);
			// Indexer assignment means registering an existing key replaces the earlier endpoint
			// instead of throwing.
			ServiceEndpoints[typeName] = serviceEndpoint;
		}

		private void Validate(ServiceEndpoint serviceEndpoint)
		{
			if (serviceEndpoint == null)
			{
				throw new ArgumentNullException("serviceEndpoint");
			}
			// Rejects only an endpoint with no name, no binding and no address at all. Any one of
			// the three, such as a Name alone, is enough to pass.
			if (string.IsNullOrEmpty(serviceEndpoint.Name) && serviceEndpoint.Binding == null &&
					serviceEndpoint.Address == null)
			{
				throw new ArgumentException("The service endpoint is not correctly configured", "serviceEndpoint");
			}
		}
	}
}
