/*
 * Creates WCF duplex client channels for contract T, bound to a callback object, whose endpoint
 * description comes from an IConfigEditor. The base DuplexChannelFactory is constructed with the
 * callback and the endpoint name. The constructor then saves the editor and name and calls
 * InitializeEndpoint, which runs the CreateDescription override. When an endpoint name is present,
 * that override looks up the configured client endpoint and, using CreateBinding, GetIdentity and
 * AddBehaviors, fills in whatever binding, address with identity and headers, or behaviors the
 * base description lacks.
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

    public class CustomDuplexChannelFactory<T> : DuplexChannelFactory<T>
    {
        /// <summary>
        /// Source of client endpoint, binding and behavior configuration; it is only read after
        /// CreateDescription has confirmed that _endpointName is set.
        /// </summary>
        private readonly IConfigEditor _configEditor;
        /// <summary>
        /// Both the editor lookup key and the initial description name; when it is null,
        /// CreateDescription does no lookup at all.
        /// </summary>
        private readonly string _endpointName;

        #region Constructors

        /// <summary>
        /// A null address leaves CreateDescription to take the address from the configured client
        /// endpoint.
        /// </summary>
        public CustomDuplexChannelFactory(object callback, string endpointName, IConfigEditor configEditor) 
            : this(callback, endpointName, null, configEditor)
        {
        }

        public CustomDuplexChannelFactory(object callback,
                                          string endpointName,
                                          EndpointAddress endpointAddress,
                                          IConfigEditor configEditor) : base(callback, endpointName)
        {
            _configEditor = configEditor;
            _endpointName = endpointName;
            // Runs after both fields are assigned, so this pass through CreateDescription sees the
            // endpoint name and can reach the editor.
            InitializeEndpoint(endpointName, endpointAddress);
        }

        #endregion

        protected override ServiceEndpoint CreateDescription()
        {
            var serviceEndpoint = base.CreateDescription();

            // A null _endpointName returns the base description untouched. This also covers a
            // CreateDescription call made from the base constructor, when both fields are still
            // null.
            if (_endpointName != null) serviceEndpoint.Name = _endpointName;
            else return serviceEndpoint;

            var clientEndpoint = _configEditor
                .GetClientEndpoint(serviceEndpoint.Contract.ConfigurationName, _endpointName);

            // With no matching client endpoint, the description keeps _endpointName as its name
            // and only what the base class produced.
            if (clientEndpoint == null) return serviceEndpoint;

            if (serviceEndpoint.Binding == null)
            {
                // The binding class and settings come from the binding name and binding
                // configuration on the client endpoint.
                serviceEndpoint.Binding = CreateBinding(clientEndpoint.Binding, clientEndpoint.BindingConfiguration);
            }

            // Create only if endpoint address is not set
            if (serviceEndpoint.Address == null)
            {
                // A null identity from GetIdentity gives an address without identity; the
                // configured headers are attached either way.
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

            // Replaces the name taken from _endpointName with the contract named on the client
            // endpoint.
            serviceEndpoint.Name = clientEndpoint.Contract;

            return serviceEndpoint;
        }

        /// <summary>
        /// The element decides the binding class and then configures it; when the editor finds no
        /// element, the result is null and nothing is applied.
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
        /// Maps each listed configuration element class to a new binding of the matching class with
        /// default settings, e.g. a WSHttpBindingElement gives a WSHttpBinding; null or any other
        /// type gives null.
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
        /// Behaviors are created through reflection because CreateBehavior is not public on the
        /// element types; each non-null one is cast to IEndpointBehavior and added in collection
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
        /// Checks UPN, SPN, DNS, RSA and certificate in that order and builds an identity from the
        /// first one whose configured value is not from the default, so setting spn and certificate
        /// yields an SPN identity; none set yields null.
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
            // The base64 value may decode to several certificates: the first is the identity and
            // the rest are supporting ones, e.g. two imported give one of each, while zero
            // imported throws.
            X509Certificate2Collection supportingCertificates = new X509Certificate2Collection();
            supportingCertificates.Import(Convert.FromBase64String(element.Certificate.EncodedValue));
            if (supportingCertificates.Count == 0)
                throw new InvalidOperationException("UnableToLoadCertificateIdentity");
            var certificate = supportingCertificates[0];
            supportingCertificates.RemoveAt(0);
            return EndpointIdentity.CreateX509CertificateIdentity(certificate, supportingCertificates);
        }

        /// <summary>
        /// Empty so that InitializeEndpoint does not overlay the application's own configuration on
        /// the description CreateDescription produced.
        /// </summary>
        protected override void ApplyConfiguration(string configurationName)
        {
            //Do nothing
        }
    }
}
