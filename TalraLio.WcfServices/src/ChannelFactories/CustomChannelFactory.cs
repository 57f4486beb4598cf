/*
 * Creates WCF client channels for contract T whose endpoint is described from an IConfigEditor
 * rather than from the standard configuration section. The constructor saves the editor and the
 * endpoint name, then calls InitializeEndpoint, which runs the CreateDescription override. That
 * override looks up the client endpoint for the contract and name, and supplies a binding, an
 * address with identity and headers, and behaviors wherever the base description left them empty.
 * CreateBinding, GetIdentity and AddBehaviors each turn one part of the configured client endpoint
 * into its runtime object.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using TalraLio.Core;

namespace TalraLio.WcfServices.ChannelFactories
{
    using ServiceEndpoint = System.ServiceModel.Description.ServiceEndpoint;

    public class CustomChannelFactory<T> : ChannelFactory<T>
    {
        /// <summary>
        /// Supplies the client endpoint, binding and behavior configuration; it is still null while
        /// the base constructor runs, which CreateDescription checks before using it.
        /// </summary>
        private readonly IConfigEditor _configEditor;
        /// <summary>
        /// Lookup key used together with the contract's configuration name, and the description's
        /// name until a client endpoint is found; a null value is passed to the editor as it is.
        /// </summary>
        private readonly string _endpointName;

        #region Constructors

        /// <summary>
        /// With no address given, CreateDescription takes the address from the configured client
        /// endpoint if one is found.
        /// </summary>
        public CustomChannelFactory(string endpointName, IConfigEditor configEditor) 
            : this(endpointName, null, configEditor)
        {
        }

        public CustomChannelFactory(string endpointName,
                                    EndpointAddress endpointAddress,
                                    IConfigEditor configEditor) : base(typeof(T))
        {
            _configEditor = configEditor;
            _endpointName = endpointName;
            // Must follow both assignments, because InitializeEndpoint builds the description
            // through CreateDescription, which reads the two fields.
            InitializeEndpoint(endpointName, endpointAddress);
        }

        #endregion

        protected override ServiceEndpoint CreateDescription()
        {
            var serviceEndpoint = base.CreateDescription();

            // Some runtimes (Mono) call CreateDescription from the base ChannelFactory<T>(Type)
            // constructor, before _configEditor is set; the constructor builds the description
            // again through InitializeEndpoint once it is.
            if (_configEditor == null) return serviceEndpoint;

            // This name is kept only when no client endpoint is found; otherwise it is replaced by
            // the configured contract name further down.
            if (_endpointName != null)
                serviceEndpoint.Name = _endpointName;

            var clientEndpoint = _configEditor
                .GetClientEndpoint(serviceEndpoint.Contract.ConfigurationName, _endpointName);

            if (clientEndpoint == null) return serviceEndpoint;

            if (serviceEndpoint.Binding == null)
            {
                // The binding class and its settings come from the binding name and binding
                // configuration named on the client endpoint.
                serviceEndpoint.Binding = CreateBinding(clientEndpoint.Binding, clientEndpoint.BindingConfiguration);
            }

            // Create only if endpoint address is not set
            if (serviceEndpoint.Address == null)
            {
                // GetIdentity returns null when no identity value is set, which gives an address
                // with no identity.
                serviceEndpoint.Address = new
                    EndpointAddress(clientEndpoint.Address,
                                    GetIdentity(clientEndpoint.Identity),
                                    clientEndpoint.Headers.Headers);
            }

            // Add behaviors only if not already set
            if (serviceEndpoint.Behaviors.Count == 0)
            {
                var bahaviorConfiguration = clientEndpoint.BehaviorConfiguration;

                if (!string.IsNullOrEmpty(bahaviorConfiguration))
                {
                    AddBehaviors(bahaviorConfiguration, serviceEndpoint);
                }
            }

            // Overwrites the name taken from _endpointName with the contract named on the client
            // endpoint.
            serviceEndpoint.Name = clientEndpoint.Contract;

            return serviceEndpoint;
        }

        /// <summary>
        /// The element's type selects which binding class to create, and ApplyConfiguration then
        /// copies the configured values onto it; when no element is found, GetBinding(null) returns
        /// null and nothing is applied.
        /// </summary>
        private Binding CreateBinding(string bindingName, string bindingConfiguration)
        {
            var bindingConfigurationElement = _configEditor.GetBindingConfigurationElement(bindingName, bindingConfiguration);
            var binding = GetBinding(bindingConfigurationElement);

            if (bindingConfigurationElement != null)
            {
                bindingConfigurationElement.ApplyConfiguration(binding);
            }

            return binding;
        }

        /// <summary>
        /// Returns a binding with default settings whose class matches the element's class, e.g. a
        /// NetTcpBindingElement gives a new NetTcpBinding; a null element or any unlisted element
        /// type falls to default and gives null.
        /// </summary>
        private static Binding GetBinding(IBindingConfigurationElement configurationElement)
        {
            switch (configurationElement)
            {
                case CustomBindingElement _:
                    return new CustomBinding();
                case BasicHttpBindingElement _:
                    return new BasicHttpBinding();
                case NetMsmqBindingElement _:
                    return new NetMsmqBinding();
                case NetNamedPipeBindingElement _:
                    return new NetNamedPipeBinding();
                case NetPeerTcpBindingElement _:
                    return new NetPeerTcpBinding();
                case NetTcpBindingElement _:
                    return new NetTcpBinding();
                case WSDualHttpBindingElement _:
                    return new WSDualHttpBinding();
                case WSHttpBindingElement _:
                    return new WSHttpBinding();
                case WSFederationHttpBindingElement _:
                    return new WSFederationHttpBinding();
                default:
                    return null;
            }
        }

        /// <summary>
        /// CreateBehavior is not public on behavior extension elements, so it is called through
        /// reflection; each non-null result is cast to IEndpointBehavior and added in collection
        /// order.
        /// </summary>
        private void AddBehaviors(string behaviorConfiguration, ServiceEndpoint serviceEndpoint)
        {
            var endpointBehaviors = _configEditor.GetEndpointBehaviour(behaviorConfiguration);

            for (var i = 0; i < endpointBehaviors.Count; i++)
            {
                var behaviorExtensionElement = endpointBehaviors[i];
                var behaviorExtension = behaviorExtensionElement.GetType().InvokeMember("CreateBehavior",
                                                                                        BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance,
                                                                                        null,
                                                                                        behaviorExtensionElement,
                                                                                        null);
                if (behaviorExtension != null) serviceEndpoint.Behaviors.Add((IEndpointBehavior)behaviorExtension);
            }
        }

        /// <summary>
        /// Returns the first identity kind, in the order UPN, SPN, DNS, RSA, certificate, whose
        /// configured value did not come from the default; a configuration that sets both dns and
        /// rsa therefore yields a DNS identity, and one that sets none yields null.
        /// </summary>
        private static EndpointIdentity GetIdentity(IdentityElement element)
        {
            var propertyInformationCollection = element.ElementInformation.Properties;
            var propertyInformation1 = propertyInformationCollection["userPrincipalName"];
            if (propertyInformation1 != null && propertyInformation1.ValueOrigin != PropertyValueOrigin.Default)
                return EndpointIdentity.CreateUpnIdentity(element.UserPrincipalName.Value);
            var propertyInformation2 = propertyInformationCollection["servicePrincipalName"];
            if (propertyInformation2 != null && propertyInformation2.ValueOrigin != PropertyValueOrigin.Default)
                return EndpointIdentity.CreateSpnIdentity(element.ServicePrincipalName.Value);
            var propertyInformation3 = propertyInformationCollection["dns"];
            if (propertyInformation3 != null && propertyInformation3.ValueOrigin != PropertyValueOrigin.Default)
                return EndpointIdentity.CreateDnsIdentity(element.Dns.Value);
            var propertyInformation4 = propertyInformationCollection["rsa"];
            if (propertyInformation4 != null && propertyInformation4.ValueOrigin != PropertyValueOrigin.Default)
                return EndpointIdentity.CreateRsaIdentity(element.Rsa.Value);
            var propertyInformation5 = propertyInformationCollection["certificate"];
            if (propertyInformation5 == null || propertyInformation5.ValueOrigin == PropertyValueOrigin.Default)
                return null;
            // The certificate value is base64 and may hold several certificates; if three are
            // imported, the first becomes the identity and the other two become supporting
            // certificates, while an empty import throws.
            X509Certificate2Collection supportingCertificates = new X509Certificate2Collection();
            supportingCertificates.Import(Convert.FromBase64String(element.Certificate.EncodedValue));
            if (supportingCertificates.Count == 0)
                throw new InvalidOperationException("UnableToLoadCertificateIdentity");
            var certificate = supportingCertificates[0];
            supportingCertificates.RemoveAt(0);
            return EndpointIdentity.CreateX509CertificateIdentity(certificate, supportingCertificates);
        }

        /// <summary>
        /// Left empty so that InitializeEndpoint does not overlay settings from the application's
        /// own configuration on the description CreateDescription built.
        /// </summary>
        protected override void ApplyConfiguration(string configurationName)
        {
            //Do nothing
        }
    }
}
