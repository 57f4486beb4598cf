using TalraLio.Common.Configuration;
using TalraLio.Core;
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Xml.Linq;

namespace TalraLio.WcfServices.Common.Configuration
{
	/// <summary>
	/// Manage the STS configuration
	/// </summary>
	public abstract class STSConfigManagerBase : ISTSConfigManager
	{
		private readonly IConfigEditor _configEditor;
		private readonly IXDocumentWrapper _xDocumentWrapper;

		/// <summary>
		/// The name of the App-Setting that holds the URI for the STS
		/// </summary>
		public const string AppSettingStsAddress = "StsAddress";

		/// <summary>
		/// Initializes a new instance of the <see cref="STSConfigManagerBase"/> class with default settings.
		/// </summary>
		/// <param name="configEditor">The config editor.</param>
		/// <param name="xDocumentWrapper">XDocument wrapper</param>
		public STSConfigManagerBase(IConfigEditor configEditor, IXDocumentWrapper xDocumentWrapper)
		{
			_configEditor = configEditor;
			_xDocumentWrapper = xDocumentWrapper;
		}

		/// <summary>
		/// Changes the STS settings.
		/// </summary>
		/// <param name="filePath">The file path.</param>
		/// <param name="settings">The settings.</param>
		/// <exception cref="System.ServiceModel.FaultException">
		/// </exception>
		public void SetSTSSettings(string filePath, STSSettings settings)
		{
			// These checks run before any write, so a rejected call leaves the app settings, the
			// endpoint and filePath all unchanged.
			if (string.IsNullOrEmpty(filePath))
			{
				NetCommon.CalriNor.Error("The filepath is empty");
				throw new FaultException("The filepath is empty");
			}
			if (string.IsNullOrEmpty(settings.Host))
			{
				NetCommon.CalriNor.Error("The Host in STS settings is empty");
				throw new FaultException("The Host in STS settings is empty");
			}
			if (string.IsNullOrEmpty(settings.SiteName))
			{
				NetCommon.CalriNor.Error("The SiteName in STS settings is empty");
				throw new FaultException("The SiteName in STS settings is empty");
			}

			var stsUri = new UriBuilder
			{
				Scheme = "https",
				Host = settings.Host,
				Path = settings.SiteName
			};

			_configEditor.SetAppSetting(AppSettingStsAddress, stsUri.ToString());

			// The endpoint address keeps its own scheme, port and any path after the site; only
			// the host and the first path segment are replaced.
			string uri = _configEditor.GetClientEndpointUrl("STSTrustService");
			string newUri = ChangeHostAndSite(uri, settings.Host, settings.SiteName);
			_configEditor.SetClientEndpointUrl(newUri, "STSTrustService");

			// Save the config changes now
			_configEditor.Save();

			// Now perform the other changes required
			var doc = _xDocumentWrapper.Load(filePath);

			// A missing element on any of these paths throws before the document is saved.
			// filePath then stays as it was, while the app setting and endpoint edits above are
			// already saved.
			SetRealm(doc, settings.Realm);
			SetAuthority(doc, settings.Authority);
			SetSigningCertificateThumbprint(doc, settings.SigningCertThumbprint);
			// The base version does nothing; derived classes adjust bindings here before the
			// document is saved.
			SetCustomBindings(doc, filePath, settings);

			_xDocumentWrapper.Save(filePath, doc);
		}

		/// <summary>
		/// Sets the custom bindings.
		/// </summary>
		/// <param name="xdoc">The client config.</param>
		/// <param name="filePath">The configuration file path.</param>
		/// <param name="settings">The settings.</param>
		protected virtual void SetCustomBindings(XDocument xdoc, string filePath, STSSettings settings)
		{
		}

		/// <summary>
		/// Changes the host and site of a Uri.
		/// </summary>
		/// <param name="uri">The URI.</param>
		/// <param name="host">The host.</param>
		/// <param name="site">The site.</param>
		/// <returns></returns>
		protected string ChangeHostAndSite(string uri, string host, string site)
		{
			// An unparsable uri throws here, and the exception is not caught.
			var builder = new UriBuilder(uri)
			{
				Host = host
			};
			// Path always starts with "/", so segments[0] is empty and segments[1] is the first
			// real segment. For example, "/old/Trust.svc" with site "s" becomes "/s/Trust.svc",
			// and a bare "/" becomes "/s".
			var segments = builder.Path.Split('/');
			segments[1] = site;
			builder.Path = string.Join("/", segments);
			return builder.ToString();
		}

		/// <summary>
		/// Sets the realm on our document
		/// </summary>
		/// <param name="doc">The document.</param>
		/// <param name="realm">The realm.</param>
		protected virtual void SetRealm(XDocument doc, string realm)
		{
			// Element returns the first match, so only the first add under audienceUris changes.
			doc.Element("configuration")
				.Element("system.identityModel")
				.Element("identityConfiguration")
				.Element("audienceUris")
				.Element("add")
				.Attribute("value")
				.SetValue(realm);
		}

		/// <summary>
		/// Sets the authority of the certificate on our document.
		/// </summary>
		/// <param name="doc">The document.</param>
		/// <param name="authority">The authority.</param>
		private void SetAuthority(XDocument doc, string authority)
		{
			// This uses the same first trustedIssuers add entry as the thumbprint setter, so name
			// and thumbprint stay on one issuer.
			doc.Element("configuration")
			.Element("system.identityModel")
			.Element("identityConfiguration")
			.Element("securityTokenHandlers")
			.Element("securityTokenHandlerConfiguration")
			.Element("issuerNameRegistry")
			.Element("trustedIssuers")
			.Element("add")
			.Attribute("name")
			.SetValue(authority);
		}

		/// <summary>
		/// Sets the signing certificate thumbprint of the certificate on our document.
		/// </summary>
		/// <param name="doc">The document.</param>
		/// <param name="signingCertThumbprint">The signing cert thumbprint.</param>
		private void SetSigningCertificateThumbprint(XDocument doc, string signingCertThumbprint)
		{
			doc.Element("configuration")
			.Element("system.identityModel")
			.Element("identityConfiguration")
			.Element("securityTokenHandlers")
			.Element("securityTokenHandlerConfiguration")
			.Element("issuerNameRegistry")
			.Element("trustedIssuers")
			.Element("add")
			.Attribute("thumbprint")
			.SetValue(signingCertThumbprint);
		}

		/// <summary>
		/// Gets the STS settings.
		/// </summary>
		/// <param name="filePath">The file path.</param>
		/// <returns>STSSettings.</returns>
		/// <exception cref="System.ServiceModel.FaultException"></exception>
		public STSSettings GetSTSSettings(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				NetCommon.CalriNor.Error("The filepath is empty");
				throw new FaultException("The filepath is empty");
			}

			XDocument doc = _xDocumentWrapper.Load(filePath);

			// Host and site come from the app setting, not from the STSTrustService endpoint, so a
			// hand-edited endpoint is not reflected.
			string uri = _configEditor.GetAppSetting(AppSettingStsAddress);

			return new STSSettings
			{
				Host = GetHostFromUri(uri),
				SiteName = GetSiteFromUri(uri),
				Realm = GetRealm(doc),
				Authority = GetAuthority(doc),
				SigningCertThumbprint = GetSigningCertificateThumbprint(doc)
			};
		}

		/// <summary>
		/// Gets the host from the URI.
		/// </summary>
		/// <param name="uri">The URI.</param>
		/// <returns>The host.</returns>
		private string GetHostFromUri(string uri)
		{
			// A null or malformed setting reads back as an empty host rather than throwing.
			try
			{
				var builder = new UriBuilder(uri);
				return builder.Host;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Gets the site from URI.
		/// </summary>
		/// <param name="uri">The URI.</param>
		/// <returns>The site.</returns>
		private string GetSiteFromUri(string uri)
		{
			try
			{
				var builder = new UriBuilder(uri);
				return builder.Path.Split('/')[1];
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Gets the realm from the document.
		/// </summary>
		/// <param name="xdoc">The document.</param>
		/// <returns>The realm.</returns>
		private string GetRealm(XDocument xdoc)
		{
			// A missing element or attribute anywhere on the path yields an empty string, so a
			// partly configured file still loads.
			try
			{
				return xdoc.Element("configuration")
					.Element("system.identityModel")
					.Element("identityConfiguration")
					.Element("audienceUris")
					.Element("add")
					.Attribute("value")
					.Value;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the authority from the document.
		/// </summary>
		/// <param name="xdoc">The document.</param>
		/// <returns>The authority.</returns>
		private string GetAuthority(XDocument xdoc)
		{
			try
			{
				return xdoc.Element("configuration")
				.Element("system.identityModel")
				.Element("identityConfiguration")
				.Element("securityTokenHandlers")
				.Element("securityTokenHandlerConfiguration")
				.Element("issuerNameRegistry")
				.Element("trustedIssuers")
				.Element("add")
				.Attribute("name")
				.Value;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the signing certificate thumbprint from the document.
		/// </summary>
		/// <param name="xdoc">The document.</param>
		/// <returns>The certificate thumbprint</returns>
		private string GetSigningCertificateThumbprint(XDocument xdoc)
		{
			try
			{
				return xdoc.Element("configuration")
				.Element("system.identityModel")
				.Element("identityConfiguration")
				.Element("securityTokenHandlers")
				.Element("securityTokenHandlerConfiguration")
				.Element("issuerNameRegistry")
				.Element("trustedIssuers")
				.Element("add")
				.Attribute("thumbprint")
				.Value;
			}
			catch
			{
				return string.Empty;
			}
		}
	}
}
