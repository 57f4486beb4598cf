using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TalraLio.NetCommon;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Web.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Security;
using System.ServiceModel.Security;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Reflection;
using TalraLio.Core.Wrappers;

namespace TalraLio.Core
{
    public interface IConfigEditor
    {
        IConfigurationWrapper ConfigurationObject { get; set; }
        string GetAppSetting(string settingName);
        string FilePath { get; }
        bool IsCurrentAppConfig();
        void Save();
        void SetAppSetting(string settingName, string settingValue);
        string GetClientEndpointUrl(string endpointName);
        void SetClientEndpointUrl(string newHostUrl, string endpointName);
        EndpointBehaviorElement GetEndpointBehaviour(string behaviorConfigurationName);
        IBindingConfigurationElement GetBindingConfigurationElement(string bindingName, string bindingConfiguration);
        ChannelEndpointElement GetClientEndpoint(string contract, string endpointName);
        void AddSection(string name, ConfigurationSection section);
        object GetSection(string sectionName);
    }

    /// <summary>
    ///     Class handles all the specialized handling of editing .Net configuration files for
    ///     TalraLio applications. There are many things to consider when modifying TalraLio .NET configurations, such
    ///     as should the changes be cascaded to the value stored in a settings file. Also, many
    ///     of the values in database and websites configurations are encrypted. The key to encryption is
    ///     the entropy (salt) value.
    /// </summary>
    public class ConfigEditor : MarshalByRefObject, IConfigEditor
    {
        public IConfigurationWrapper ConfigurationObject { get; set; }
        /// <summary>
        /// This stays true unless the path constructor maps a different file.
        /// </summary>
        private bool _isCurrentAppConfig = true;
        protected IDataEncrypt Protector;

        /// <summary>
        /// Opens the configuration of the running executable at machine and application level, not
        /// the per-user file.
        /// </summary>
        public ConfigEditor()
            : this(new ConfigurationWrapper(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)))
        {
        }

        /// <summary>
        /// Uses a default DataProtector as the encryption provider for the encrypted app-setting
        /// methods.
        /// </summary>
        public ConfigEditor(IConfigurationWrapper configuration)
            : this(configuration, new DataProtector())
        {
        }

        /// <summary>
        /// Both dependencies are stored as given, with no null check. Most members dereference
        /// ConfigurationObject directly.
        /// </summary>
        public ConfigEditor(IConfigurationWrapper configuration, IDataEncrypt dataProtector)
        {
            ConfigurationObject = configuration;
            Protector = dataProtector;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the default exe configuration and the
        /// default protector are always created before the file check runs.
        /// </summary>
        public ConfigEditor(string configFilePath)
            : this()
        {
            try
            {
                if (!File.Exists(configFilePath))
                {
                    throw new Exception("Config file path is invalid");
                }
                // If the default exe configuration already points at the requested file, it is
                // kept as it is and the editor still counts as the current application's
                // configuration. The path comparison ignores case, to match Windows file-system
                // behaviour.
                if (!ConfigurationObject.HasFile || String.Compare(ConfigurationObject.FilePath, configFilePath, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    var map = new ExeConfigurationFileMap { ExeConfigFilename = configFilePath };

                    var configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

                    ConfigurationObject = new ConfigurationWrapper(configuration);
                    // Once a different file is mapped, IsCurrentAppConfig reports false for the
                    // life of this editor.
                    _isCurrentAppConfig = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the path and then rethrown unchanged, so callers
                // still get the original exception type. This includes the missing-file exception
                // thrown above.
                var msg = String.Format("Configuration file {0} missing or corrupted : {1}", configFilePath, ex.Message);
                CalriNor.Error(msg);
                throw;
            }
        }

        public bool IsCurrentAppConfig()
        {
            return _isCurrentAppConfig;
        }

        /// <summary>
        /// Saves the modified application configuration to the source file
        /// </summary>
        public virtual void Save()
        {
            // With no configuration object this does nothing.
            if (ConfigurationObject != null)
                ConfigurationObject.Save();
        }

        /// <summary>
        /// Returns true if the file path is set.
        /// </summary>
        /// <returns></returns>
        public bool HasFile()
        {
            var result = false;

            if (ConfigurationObject != null)
            {
                result = ConfigurationObject.HasFile;
            }
            return result;
        }

        /// <summary>
        /// Returns the path of the configuration file, or null if there is no configuration.
        /// </summary>
        public string GetConfigFilePath()
        {
            string result = null;

            if (ConfigurationObject != null)
            {
                result = ConfigurationObject.FilePath;
            }
            return result;
        }

        /// <summary>
        /// Grab the first endpoint in the configuration file and return the address string
        /// </summary>
        /// <returns>String (address)</returns>
        public string GetClientHostName()
        {
            var result = String.Empty;
            var coll = GetClientEndPoints();
            if (coll != null && coll.Count > 0)
            {
                // Only the first endpoint in file order is used. An empty or missing client
                // section gives an empty string.
                result = coll[0].Address.Host;
            }
            return result;
        }

        /// <summary>
        /// Get the address attribute of the specified endpoint name in the configuration file
        /// </summary>
        /// <param name="endpointName">Name of the endpoint</param>
        /// <returns>String (address)</returns>
        public string GetClientHostName(string endpointName)
        {
            var result = String.Empty;
            var coll = GetClientEndPoints();

            if (coll != null)
            {
                // The match is case-sensitive and has no break, so if names repeat, the last
                // matching endpoint wins.
                foreach (ChannelEndpointElement endpointElement in coll)
                {
                    if (endpointElement.Name == endpointName)
                    {
                        result = endpointElement.Address.Host;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sets all the endpoints found in the configuration to the new address
        /// </summary>
        /// <param name="newHostName">New address</param>
        public void SetClientHostName(string newHostName)
        {
            var coll = GetClientEndPoints();
            foreach (ChannelEndpointElement endpointElement in coll)
            {
                // Every client endpoint is rewritten, whatever its name or contract. The result is
                // parsed back into a Uri, so a host that makes the address invalid throws here.
                var newUrl = SetHostName(newHostName, endpointElement.Address.OriginalString);
                endpointElement.Address = new Uri(newUrl);
            }
        }

        /// <summary>
        /// Sets the endpoints filtered to the specified name to the new address
        /// </summary>
        /// <param name="newHostName">New address</param>
        /// <param name="endpointRegexPattern">E.g. RocueBowl$</param>
        public void SetClientHostName(string newHostName, string endpointRegexPattern)
        {
            var coll = GetClientEndPoints();
            foreach (ChannelEndpointElement endpointElement in coll)
            {
                // Regex.IsMatch does an unanchored search, so the pattern must use ^ or $ itself
                // to avoid partial matches on endpoint names.
                if (Regex.IsMatch(endpointElement.Name, endpointRegexPattern))
                {
                    var newUrl = SetHostName(newHostName, endpointElement.Address.ToString());
                    endpointElement.Address = new Uri(newUrl);
                }
            }
        }

        /// <summary>
        /// Sets the endpoint configured with a specific service interface name
        /// </summary>
        /// <param name="newHostName">e.g. localhost</param>
        /// <param name="serviceInterfaces">e.g. PlanogramServiceClient</param>
        public void SetClientHostNameForInterfaces(string newHostName, IEnumerable<Type> serviceInterfaces)
        {
            // The asterisk is a placeholder that is replaced by the interface names joined with
            // "|". For example, IFoo and IBar give "(IFoo|IBar)$", which matches any contract
            // whose name ends with one of them, namespace-qualified or not.
            var regexPattern = @"(*)$";
            var wildcard = string.Empty;
            foreach (var element in serviceInterfaces)
            {
                // Only interface types become part of the pattern. Classes and other types in the
                // list are ignored.
                if (element.IsInterface)
                {
                    wildcard += element.Name + @"|";
                }
            }
            // A list without interfaces names no endpoint, so none is changed.
            if (wildcard.Length == 0)
            {
                return;
            }
            // The trailing "|" added by the loop is trimmed so the alternation does not end in an
            // empty branch.
            regexPattern = regexPattern.Replace("*", wildcard.Trim(new[] { '|' }));

            var endpoints = GetClientEndPoints();
            foreach (ChannelEndpointElement endpointElement in endpoints)
            {
                // The contract, not the endpoint name, is matched here. This is the difference
                // from the name-based overload.
                if (Regex.IsMatch(endpointElement.Contract, regexPattern))
                {
                    var newUrl = SetHostName(newHostName, endpointElement.Address.ToString());
                    endpointElement.Address = new Uri(newUrl);
                }
            }
        }

        /// <summary>
        /// Sets the DNS identity value of the named client endpoint, if it has one.
        /// </summary>
        /// <exclude/>
        public void SetClientDnsName(string newDnsValue, string endpointName)
        {
            var coll = GetClientEndPoints();
            foreach (ChannelEndpointElement endpoint in coll)
            {
                if (string.Equals(endpoint.Name, endpointName, StringComparison.InvariantCultureIgnoreCase))
                {

                    // Endpoints without a DNS identity are left unchanged, so this never adds an
                    // identity element.
                    if (endpoint.Identity != null && endpoint.Identity.Dns != null)
                    {
                        endpoint.Identity.Dns.Value = newDnsValue;
                    }

                }
            }
        }

        /// <summary>
        /// Gets the DNS identity value of the named client endpoint, or null if none is set.
        /// </summary>
        ///  <exclude/>
        public string GetClientDnsName(string endpointName)
        {
            var coll = GetClientEndPoints();
            foreach (ChannelEndpointElement endpoint in coll)
            {
                if (string.Equals(endpoint.Name, endpointName, StringComparison.InvariantCultureIgnoreCase))
                {

                    // Returns the first matching endpoint that has a DNS identity. Earlier matches
                    // without one are skipped.
                    if (endpoint.Identity != null && endpoint.Identity.Dns != null)
                    {
                        return endpoint.Identity.Dns.Value;
                    }

                }
            }
            return null;
        }

        /// <summary>
        /// Get the address attribute of the specified endpoint name in the configuration file
        /// </summary>
        /// <param name="endpointName">Name of the endpoint</param>
        /// <returns>String (address)</returns>
        public string GetClientEndpointUrl(string endpointName)
        {
            var result = string.Empty;
            var coll = GetClientEndPoints();

            // The name match ignores case and the loop does not stop, so the last matching
            // endpoint's address is returned. Empty means no match.
            foreach (ChannelEndpointElement endpointElement in coll)
            {
                if (String.Compare(endpointElement.Name, endpointName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    result = endpointElement.Address.ToString();
                }
            }
            return result;
        }

        /// <summary>
        ///Sets the endpoints filtered to the specified name to passed url
        /// </summary>
        /// <param name="newHostUrl">New address</param>
        /// <param name="endpointName">e.g. RocueBowl$</param>
        public void SetClientEndpointUrl(string newHostUrl, string endpointName)
        {
            var coll = GetClientEndPoints();
            foreach (ChannelEndpointElement endpointElement in coll)
            {
                // Every endpoint whose name matches, ignoring case, gets the address. The string
                // must be an absolute URI, or the Uri constructor throws.
                if (String.Compare(endpointElement.Name, endpointName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    endpointElement.Address = new Uri(newHostUrl);
                }
            }
        }

        /// <summary>
        /// Get the address attribute of the specified endpoint name in the configuration file
        /// </summary>
        /// <param name="serviceName">Name of the service</param>
        /// <param name="endpointName">Name of the endpoint</param>
        /// <returns>String (address attribute)</returns>
        public Uri GetServiceEndpointAddress(string serviceName, string endpointName)
        {
            var servicesSection = (ServicesSection)ConfigurationObject.GetSection("system.serviceModel/services");
            if (servicesSection != null)
            {
                var service = servicesSection.Services[serviceName];
                if (service != null)
                {
                    foreach (ServiceEndpointElement endpoint in service.Endpoints)
                    {
                        // The endpoint name comparison is case-sensitive. Null is returned when
                        // the section, the service or the endpoint is missing.
                        if (endpoint.Name == endpointName)
                        {
                            return endpoint.Address;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Get the addresses of all the service endpoints in a configuration file
        /// </summary>
        public List<Uri> GetServiceEndpointAddresses()
        {
            var result = new List<Uri>();
            var serviceModel = ConfigurationObject.GetServiceModelSection();
            if (serviceModel != null)
            {
                // Collects addresses from every service, in file order, including duplicates.
                foreach (ServiceElement service in serviceModel.Services.Services)
                {
                    foreach (ServiceEndpointElement endpoint in service.Endpoints)
                    {
                        result.Add(endpoint.Address);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the value of the specified appSetting
        /// </summary>
        /// <param name="settingName">Name of the key to grab in the appSettings section</param>
        /// <returns>String (value associated with the key)</returns>
        public string GetAppSetting(string settingName)
        {
            var result = String.Empty;
            var setting = ConfigurationObject.AppSettings.Settings[settingName];
            if (setting != null)
            {
                result = setting.Value;
            }
            return result;
        }


        public T GetAppSetting<T>(string settingName, T defaultValue)
        {
            T result = defaultValue;
            try
            {
                var strResult = GetAppSetting(settingName);

                // A key that is missing or has an empty value returns defaultValue without any
                // conversion attempt.
                if (!string.IsNullOrEmpty(strResult))
                {
                    // Convert.ChangeType uses the current culture. Values that cannot be
                    // converted, and target types that do not support IConvertible, fall back to
                    // defaultValue through the catch below.
                    result = (T)Convert.ChangeType(strResult, typeof(T));
                }
            }
            catch (Exception) { 
                //swallow
            }


            return result;
        }

        /// <summary>
        /// Sets the appSetting to the new value
        /// </summary>
        /// <param name="settingName">Key name to set or add</param>
        /// <param name="settingValue">New value</param>
        public void SetAppSetting(string settingName, string settingValue)
        {
            // Remove-then-Add gives upsert behaviour: removing a missing key does nothing, and the
            // key always ends up with exactly this one value.
            ConfigurationObject.AppSettings.Settings.Remove(settingName);
            ConfigurationObject.AppSettings.Settings.Add(settingName, settingValue);
        }

        /// <summary>
        /// Gets the value of the specified appSetting that is encrypted
        /// and decrypts using the TalraLio Data Protection string as the
        /// entropy value.
        /// </summary>
        /// <param name="settingName">Name of the key to grab in the appSettings section</param>
        /// <returns>String (value associated with the key)</returns>
        public string GetEncryptedAppSetting(string settingName)
        {
            var value = GetAppSetting(settingName);
            // An empty or missing setting is returned as empty and is never passed to the
            // decryptor. The value is decrypted with the built-in entropy string, so it must have
            // been written with the same entropy.
            return value == string.Empty ? value : Protector.Decrypt(value, "TalraLio Data Protection");
        }

        /// <summary>
        /// Gets the value of the specified appSetting that is encrypted
        /// and decrypts using the passed in entropy value.
        /// </summary>
        /// <param name="settingName">Name of the key to grab in the appSettings section</param>
        /// <param name="entropy">value used for the encryption and decryption salt</param>
        /// <returns>the decrypted value of the appSetting</returns>
        public string GetEncryptedAppSetting(string settingName, string entropy)
        {
            var value = GetAppSetting(settingName);
            // Decryption only succeeds with the same entropy string that was used by the matching
            // SetEncryptedAppSetting overload.
            return value == string.Empty ? value : Protector.Decrypt(value, entropy);
        }

        /// <summary>
        /// Gets the string value of the specified appSetting that is encrypted
        /// and decrypts the string using the TalraLio Data Protection string 
        /// as the entropy value and returns the value as a secure string.
        /// </summary>
        /// <param name="settingName">Name of the key to grab in the appSettings section</param>
        public SecureString GetEncryptedAppSettingAsSecureString(string settingName)
        {
            var value = GetAppSetting(settingName);
            var result = new SecureString();
            // Every character is copied into the SecureString one at a time. The decrypted plain
            // string itself remains an ordinary managed string.
            var decryptedValue = Protector.Decrypt(value, "TalraLio Data Protection");
            for (var i = 0; i < decryptedValue.Length; i++)
            {
                var c = decryptedValue[i];
                result.AppendChar(c);
            }
            return result;
        }

        /// <summary>
        /// Sets the appSetting to the new value using the TalraLio Data Protection
        /// string as the entropy value
        /// </summary>
        /// <param name="settingName">Key name to set or add</param>
        /// <param name="settingValue">New value</param>
        public void SetEncryptedAppSetting(string settingName, string settingValue)
        {
            // Null or empty input is stored as an empty string rather than being encrypted. The
            // getters treat empty as "not set" and skip decryption to match.
            if (String.IsNullOrEmpty(settingValue))
                SetAppSetting(settingName, String.Empty);
            else
                SetAppSetting(settingName, Protector.Encrypt(settingValue, "TalraLio Data Protection"));
        }

        /// <summary>
        /// Sets the appSetting to the new value using the passed in entropy value
        /// </summary>
        /// <param name="settingName">Key name to set or add</param>
        /// <param name="settingValue">New value</param>
        /// <param name="entropy">Salt used for encryption</param>
        public void SetEncryptedAppSetting(string settingName, string settingValue, string entropy)
        {
            // The same empty handling as the default-entropy overload applies here. Reading the
            // value back needs this same entropy.
            if (String.IsNullOrEmpty(settingValue))
                SetAppSetting(settingName, String.Empty);
            else
                SetAppSetting(settingName, Protector.Encrypt(settingValue, entropy));
        }

        /// <summary>
        /// Sets the appSetting to the new value (secure string) using the TalraLio Data Protection
        /// string as the entropy value
        /// </summary>
        /// <param name="settingName">Key name to set or add</param>
        /// <param name="settingValue">New value as a secure string</param>
        public void SetEncryptedAppSetting(string settingName, SecureString settingValue)
        {
            if (settingValue.Length > 0)
                SetAppSetting(settingName, SecureStringHelper.SecureStringToString(settingValue, true));
            else
                SetAppSetting(settingName, String.Empty);
        }

        /// <summary>
        /// Sets the host name of the address and returns the entire address
        /// </summary>
        /// <param name="newHostName">New host</param>
        /// <param name="currentAddress">Current address</param>
        /// <returns>String (new address)</returns>
        public string SetHostName(string newHostName, string currentAddress)
        {
            // On any parse failure the original address is returned untouched, so callers cannot
            // tell whether the host was replaced.
            var result = currentAddress;
            try
            {
                var builder = new UriBuilder(currentAddress) { Host = newHostName };
                result = builder.ToString();
            }
            catch (Exception) { }
            return result;
        }

        /// <summary>
        /// Gets the host component of a url
        /// </summary>
        /// <param name="address">Address string</param>
        /// <returns>String (new host)</returns>
        public string GetHostName(string address)
        {
            // Returns empty for text that is not an absolute URI, because the parse exception is
            // swallowed.
            var result = String.Empty;
            try
            {
                var url = new Uri(address);
                result = url.Host;
            }
            catch (Exception) { }
            return result;
        }

        /// <summary>
        /// Gets the property value of the named listener
        /// </summary>
        /// <param name="listenerName">Name of the listener on which the property lives</param>
        /// <param name="propertyName">Name of the listener property</param>
        /// <returns>String (value associated with the key)</returns>
        public string GetSharedListenerProperty(string listenerName, string propertyName)
        {
            var result = String.Empty;
            var found = false;
            var diagnosticsSection = ConfigurationObject.GetSection("system.diagnostics");
            // The listeners are reached through the section's generic element information, so this
            // works on the raw system.diagnostics XML without a typed section class.
            var prop = diagnosticsSection.ElementInformation.Properties["sharedListeners"];
            var coll = (ConfigurationElementCollection)prop.Value;
            foreach (ConfigurationElement element in coll)
            {
                // A name must match exactly and case-sensitively.
                if ((string)element.ElementInformation.Properties["name"].Value == listenerName)
                {
                    found = true;
                    var propInfo = element.ElementInformation.Properties[propertyName];
                    if (propInfo != null)
                    {
                        if (propInfo.Value != null)
                        {
                            result = (string)propInfo.Value;
                        }
                    }
                    else
                    {
                        // A property that exists but has no value returns empty. Only a property
                        // name that is not defined at all raises an error.
                        throw new BHException("Could not find a property with the name '" + propertyName + "' on the shared listener '" + listenerName + "'");

                    }
                }
            }
            // The whole collection is scanned before deciding. If several listeners share the
            // name, the last one's value is returned.
            if (!found)
            {
                throw new BHException("Could not find a shared listener with the name '" + listenerName + "'");
            }
            return result;
        }

        /// <summary>
        /// Sets the property value of the named listener
        /// </summary>
        /// <param name="listenerName">Name of the listener on which the property lives</param>
        /// <param name="propertyName">Name of the listener property</param>
        /// <param name="propertyValue">The property value</param>
        public void SetSharedListenerProperty(string listenerName, string propertyName, string propertyValue)
        {
            var found = false;
            var diagnosticsSection = ConfigurationObject.GetSection("system.diagnostics");
            var prop = diagnosticsSection.ElementInformation.Properties["sharedListeners"];
            var coll = (ConfigurationElementCollection)prop.Value;

            foreach (ConfigurationElement element in coll)
            {
                if ((string)element.ElementInformation.Properties["name"].Value == listenerName)
                {
                    found = true;
                    // Only properties already defined on the element can be set. An unknown name
                    // throws instead of adding an attribute.
                    if (element.ElementInformation.Properties[propertyName] != null)
                    {
                        element.ElementInformation.Properties[propertyName].Value = propertyValue;
                    }
                    else
                    {
                        throw new BHException("Could not find a property with the name '" + propertyName + "' on the shared listener '" + listenerName + "'");


                    }
                }
            }
            if (!found)
            {
                throw new BHException("Could not find a shared listener with the name '" + listenerName + "'");
            }
        }

        /// <summary>
        /// Sets the network port in the address string
        /// </summary>
        /// <param name="newPort">New port value</param>
        /// <param name="currentSetting"></param>
        /// <returns>String (New address string)</returns>
        public string SetPort(string newPort, string currentSetting)
        {
            var result = currentSetting;
            var builder = new UriBuilder(currentSetting);
            // UriBuilder normalises what it parses, for example by adding a trailing slash or a
            // default port. The port is rewritten only when the text survives that round trip
            // unchanged, so any value it would reshape is returned as it stands.
            if (builder.ToString() == currentSetting) // don't change bindings, only addresses
            {
                // Convert.ToInt32 throws on a non-numeric port, and UriBuilder rejects values
                // outside -1 to 65535. Neither is caught here, so the caller sees the exception.
                builder.Port = Convert.ToInt32(newPort);
                result = builder.ToString();
            }
            return result;
        }

        /// <summary>
        /// Gets the subject name of the certificate to use for server authentication
        /// </summary>
        public string GetCertificateSubjectNameForServiceBehaviour(string behaviourName)
        {
            var result = string.Empty;
            // The "as" cast gives null when the section is absent, so the result stays empty. A
            // behaviour name that does not exist still throws when it is dereferenced below.
            var behaviours = ConfigurationObject.GetSection("system.serviceModel/behaviors") as BehaviorsSection;
            if (behaviours != null)
            {
                var behaviour = behaviours.ServiceBehaviors[behaviourName];
                var creds = behaviour.ElementInformation.Properties["serviceCredentials"].Value as ServiceCredentialsElement;
                // FindValue is the text used to search the certificate store. Whether it is a
                // subject name depends on the X509FindType set next to it.
                result = creds.ServiceCertificate.FindValue;
            }
            return result;
        }

        /// <summary>
        /// Gets the subject name of the certificate to use for client behaviour
        /// </summary>
        public string GetCertificateSubjectNameForClientBehaviour(string behaviourName)
        {
            var result = string.Empty;
            var behaviours = ConfigurationObject.GetSection("system.serviceModel/behaviors") as BehaviorsSection;
            if (behaviours != null)
            {
                var behaviour = behaviours.EndpointBehaviors[behaviourName];
                var creds = behaviour.ElementInformation.Properties["clientCredentials"].Value as ClientCredentialsElement;
                result = creds.ClientCertificate.FindValue;
            }
            return result;
        }

        /// <summary>
        /// Sets the subject name of the certificate to use for server authentication
        /// </summary>
        public void SetCertificateSubjectNameForServiceBehaviour(string behaviourName, string subjectName)
        {
            var behaviours = ConfigurationObject.GetSection("system.serviceModel/behaviors") as BehaviorsSection;
            if (behaviours != null)
            {
                var behaviour = behaviours.ServiceBehaviors[behaviourName];
                var creds = behaviour.ElementInformation.Properties["serviceCredentials"].Value as ServiceCredentialsElement;
                creds.ServiceCertificate.FindValue = subjectName;
            }
        }

        /// <summary>
        /// Sets the search value and its find type together, so that they stay consistent. For
        /// example, a thumbprint value needs FindByThumbprint.
        /// </summary>
        public void SetCertificateFindSettingsForServiceBehaviour(string behaviourName, string findValue, X509FindType findType)
        {
            var behaviours = ConfigurationObject.GetSection("system.serviceModel/behaviors") as BehaviorsSection;
            if (behaviours != null)
            {
                var behaviour = behaviours.ServiceBehaviors[behaviourName];
                var creds = behaviour.ElementInformation.Properties["serviceCredentials"].Value as ServiceCredentialsElement;
                creds.ServiceCertificate.FindValue = findValue;
                creds.ServiceCertificate.X509FindType = findType;
            }
        }

        public string GetCertificateFindValueForServiceBehaviour(string behaviourName)
        {
            var result = string.Empty;
            var behaviours = ConfigurationObject.GetSection("system.serviceModel/behaviors") as BehaviorsSection;
            if (behaviours != null)
            {
                var behaviour = behaviours.ServiceBehaviors[behaviourName];
                var creds = behaviour.ElementInformation.Properties["serviceCredentials"].Value as ServiceCredentialsElement;
                result = creds.ServiceCertificate.FindValue;
            }
            return result;
        }

        /// <summary>
        /// Sets the subject name of the certificate to use for client behaviour
        /// </summary>
        public void SetCertificateSubjectNameForClientBehaviour(string behaviourName, string subjectName)
        {
            var behaviours = ConfigurationObject.GetSection("system.serviceModel/behaviors") as BehaviorsSection;
            if (behaviours != null)
            {
                var behaviour = behaviours.EndpointBehaviors[behaviourName];
                var creds = behaviour.ElementInformation.Properties["clientCredentials"].Value as ClientCredentialsElement;
                creds.ClientCertificate.FindValue = subjectName;
            }
        }

        public void SetServiceCertificateValidationForClientBehaviour(string behaviourName, X509CertificateValidationMode validationMode)
        {
            var behaviours = ConfigurationObject.GetSection("system.serviceModel/behaviors") as BehaviorsSection;
            if (behaviours != null)
            {
                var behaviour = behaviours.EndpointBehaviors[behaviourName];
                var creds = behaviour.ElementInformation.Properties["clientCredentials"].Value as ClientCredentialsElement;
                // Controls how the client validates the service's certificate for endpoints that
                // use this behaviour.
                creds.ServiceCertificate.Authentication.CertificateValidationMode = validationMode;
            }
        }

        public X509CertificateValidationMode GetServiceCertificateValidationForClientBehaviour(string behaviourName)
        {
            var behaviours = ConfigurationObject.GetSection("system.serviceModel/behaviors") as BehaviorsSection;
            if (behaviours != null)
            {
                var behaviour = behaviours.EndpointBehaviors[behaviourName];
                var creds = behaviour.ElementInformation.Properties["clientCredentials"].Value as ClientCredentialsElement;
                return creds.ServiceCertificate.Authentication.CertificateValidationMode;
            }
            // None is returned only when the behaviours section itself is absent.
            return X509CertificateValidationMode.None;
        }

        public EndpointBehaviorElement GetEndpointBehaviour(string behaviorConfigurationName)
        {
            EndpointBehaviorElement result = null;
            // The direct cast throws if the section exists with an unexpected type. A missing
            // section gives null.
            var behaviors = (BehaviorsSection)ConfigurationObject.GetSection("system.serviceModel/behaviors");
            if (behaviors != null)
            {
                result = behaviors.EndpointBehaviors[behaviorConfigurationName];
            }
            return result;
        }

        public ServiceBehaviorElement GetServiceBehaviour(string behaviorConfigurationName)
        {
            ServiceBehaviorElement result = null;
            var behaviors = (BehaviorsSection)ConfigurationObject.GetSection("system.serviceModel/behaviors");
            if (behaviors != null)
            {
                result = behaviors.ServiceBehaviors[behaviorConfigurationName];
            }
            return result;
        }

        /// <summary>
        /// returns the binding configuration element in the bindings collection
        /// </summary>
        /// <param name="bindingName"></param>
        /// <param name="bindingConfiguration"></param>
        /// <returns></returns>
        public IBindingConfigurationElement GetBindingConfigurationElement(string bindingName, string bindingConfiguration)
        {
            IBindingConfigurationElement result = null;

            var coll = GetBindingCollection(bindingName);
            // GetBindingCollection returns null when there is no bindings section, and that is not
            // checked before this line.
            if (coll.ConfiguredBindings.Count > 0)
            {
                foreach (var item in coll.ConfiguredBindings)
                {
                    // Binding configuration names are compared ordinally and case-sensitively. The
                    // first match is returned.
                    if (string.CompareOrdinal(item.Name, bindingConfiguration) == 0)
                    {
                        result = item;
                        break;
                    }
                }
            }
            return result;
        }

        private BindingCollectionElement GetBindingCollection(string bindingName)
        {
            BindingCollectionElement result = null;
            var bindingsSection = (BindingsSection)ConfigurationObject.GetSection("system.serviceModel/bindings");
            if (bindingsSection != null)
            {
                result = bindingsSection[bindingName];
            }
            return result;
        }

        public ChannelEndpointElement GetClientEndpoint(string contract, string endpointName)
        {
            ChannelEndpointElement result = null;

            var coll = GetClientEndPoints();
            foreach (ChannelEndpointElement endpoint in coll)
            {
                // The contract must match exactly. A null endpointName accepts the first endpoint
                // with that contract, whatever its name.
                if (endpoint.Contract == contract)
                {
                    if (endpointName == null || endpointName == endpoint.Name)
                    {
                        result = endpoint;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Grab all the client endpoints from the configuration file
        /// </summary>
        /// <returns>ChannelEndpointElementCollection</returns>
        private ChannelEndpointElementCollection GetClientEndPoints()
        {
            var clientSection = (ClientSection)ConfigurationObject.GetSection("system.serviceModel/client");
            // Returns null when there is no client section. Callers that loop over the result
            // without a null check will throw in that case.
            return clientSection == null ? null : clientSection.Endpoints;
        }

        public void SetServiceDependency(string serviceName, string dependsOn)
        {
            using (var localKey = Registry.LocalMachine)
            {
                var keyname = @"System\CurrentControlSet\Services\" + serviceName;
                using (var key = localKey.OpenSubKey(keyname, true))
                {
                    if (key != null)
                    {
                        // Replaces the whole DependOnService list with this single service. Other
                        // dependencies already in the list are lost. Nothing happens if the
                        // service key does not exist, and write access to HKLM is required.
                        key.SetValue("DependOnService", new[] { dependsOn }, RegistryValueKind.MultiString);
                    }
                }
            }
        }

        public void GetServiceDependency(string serviceName, out string dependsOn)
        {
            dependsOn = null;
            using (var localKey = Registry.LocalMachine)
            {
                var keyname = @"System\CurrentControlSet\Services\" + serviceName;
                using (var key = localKey.OpenSubKey(keyname))
                {
                    if (key != null)
                    {
                        var value = key.GetValue("DependOnService");
                        if (value != null)
                        {
                            // DependOnService is a multi-string value. Only the first listed
                            // dependency is reported.
                            var prop = (string[])value;
                            if (prop.Length > 0)
                            {
                                dependsOn = prop[0];
                            }
                        }
                    }
                }
            }
        }

        public void RemoveServiceDependency(string serviceName)
        {
            using (var localKey = Registry.LocalMachine)
            {
                var keyname = @"System\CurrentControlSet\Services\" + serviceName;
                using (var key = localKey.OpenSubKey(keyname, true))
                {
                    if (key != null)
                    {
                        // The value is checked first because DeleteValue throws when the value
                        // does not exist.
                        if (key.GetValue("DependOnService", null) != null)
                        {
                            key.DeleteValue("DependOnService");
                        }
                    }
                }
            }
        }

        public string GetDependentServiceName(string talralioServicesHost)
        {
            var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // Builds a name from this assembly's file major and minor version. For example, host
            // "Svc" with file version 5.2.x gives "Svc 5.2".
            var newServiceName = string.Format("{0} {1}.{2}", talralioServicesHost, version.FileMajorPart, version.FileMinorPart);
            // The versioned name is preferred only if a service with that name is installed.
            // Otherwise the plain name is returned.
            if (VerifyServiceName(newServiceName))
            {
                return newServiceName;
            }

            return talralioServicesHost;
        }

        private bool VerifyServiceName(string serviceName)
        {
            var services = ServiceController.GetServices();
            foreach (var service in services)
            {
                // Service names are compared ignoring case, matching how Windows treats service
                // names.
                if (service.ServiceName.Equals(serviceName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a connection string.
        /// </summary>
        /// <param name="connectionName"></param>
        /// <returns>The connection string matching the passed in name.</returns>
        public string GetConnectionString(string connectionName)
        {

            if (String.IsNullOrEmpty(connectionName))
                throw new ArgumentNullException("connectionName");

            // Returns null for a name that is not configured, whereas empty or null input throws.
            if (ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionName] != null)

                return ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionName].ConnectionString;
            else
                return null;
        }

        /// <summary>
        /// Sets the connection string.
        /// </summary>
        /// <param name="connectionName">The connection name to set.</param>
        /// <param name="connectionString">The connection string to set.</param>
        public void SetConnectionString(string connectionName, string connectionString)
        {
            // The entry must already exist. A missing name throws NullReferenceException rather
            // than adding the entry.
            ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionName].ConnectionString = connectionString;
        }

        public string GetConnectionProvider(string connectionName)
        {
            return ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionName].ProviderName;
        }

        public void SetConnectionProvider(string connectionName, string provider)
        {
            ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionName].ProviderName = provider;
        }

        public void AddConnection(string connectionName, string connectionString, string provider)
        {
            // Duplicate names are rejected rather than being overwritten.
            if (ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionName] != null)
                throw new Exception(String.Format("Connection string '{0}' already exists.", connectionName));
            var conn = new ConnectionStringSettings();
            conn.Name = connectionName;
            conn.ConnectionString = connectionString;
            conn.ProviderName = provider;
            ConfigurationObject.ConnectionStrings.ConnectionStrings.Add(conn);
        }

        public void RemoveConnection(string connectionName)
        {
            if (ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionName] != null)
                ConfigurationObject.ConnectionStrings.ConnectionStrings.Remove(connectionName);
        }

        public void ProtectSection(string sectionName)
        {
            var section = ConfigurationObject.GetSection(sectionName);
            // Encrypts the section with DPAPI. The file can only be decrypted on the same machine,
            // or by the same user, depending on the provider's settings.
            section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
            // ForceSave makes the now-protected section be written even though its values did not
            // change.
            section.SectionInformation.ForceSave = true;
            // The file is saved immediately, unlike most setters here, which leave saving to the
            // caller.
            ConfigurationObject.Save(ConfigurationSaveMode.Modified);
        }

        public ConnectionStringSettings GetConnectionStringSettings(string connectionStringName)
        {
            if (String.IsNullOrEmpty(connectionStringName))
                throw new ArgumentNullException("connectionStringName");

            return ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionStringName];
        }

        /// <summary>
        /// Keyword names as accepted by SqlConnectionStringBuilder. Password is lowercase because
        /// it is compared with the lowercased attribute name.
        /// </summary>
        public static class ConnectionStringFields
        {
            public const string DataSource = "Data Source";
            public const string InitialCatalog = "Initial Catalog";
            public const string IntegratedSecurity = "Integrated Security";
            public const string UserId = "user id";
            public const string Password = "password";
        }

        /// <summary>
        /// gets the value of the named attribute in the TalraLioDbConnection
        /// </summary>
        /// <param name="name">The attibute name to retrieve. Use the ConnectionStringField class for attibutes provided by C#. You may use any other attribute, whose values will be returned.</param>
        /// <returns>The value of the attibute</returns>
        public string GetConnectionStringAttribute(string name)
        {
            if (String.IsNullOrEmpty(name))
                throw new BHException("A name must be specified.");

            var result = string.Empty;

            if (ConfigurationObject.ConnectionStrings.ConnectionStrings["TalraLioDbConnection"] != null)
            {
                var connStrSettings = ConfigurationObject.ConnectionStrings.ConnectionStrings["TalraLioDbConnection"];
                // The builder only accepts keywords known to SqlClient. An unknown attribute name
                // throws instead of being read.
                var builder = new SqlConnectionStringBuilder(connStrSettings.ConnectionString);
                result = builder[name].ToString();
                // In the default database connection, the password is stored encrypted with the
                // built-in entropy string and is decrypted on read. Lowercasing makes "Password"
                // match as well.
                if (name.ToLower() == ConnectionStringFields.Password)
                {
                    var protector = new DataProtector();
                    result = protector.Decrypt(result, "TalraLio Data Protection");
                }
            }
            return result;
        }

        /// <summary>
        /// Used to get an attribute of the named connection string
        /// </summary>
        /// <param name="name">name of the attribute to retrieve</param>
        /// <param name="connectionStringName">connection string to retrieve the attribute from</param>
        /// <returns>returns the attribute value</returns>
        public string GetConnectionStringAttributeEx(string name, string connectionStringName)
        {
            if (String.IsNullOrEmpty(name))
                throw new BHException("A name must be specified.");

            var result = string.Empty;

            if (ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionStringName] != null)
            {
                var connStrSettings = ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionStringName];
                var builder = new SqlConnectionStringBuilder(connStrSettings.ConnectionString);
                result = builder[name].ToString();
                // The password is decrypted only for the default database connection. Other
                // connections return it exactly as stored.
                if (name.ToLower() == ConnectionStringFields.Password && connectionStringName == "TalraLioDbConnection")
                {
                    var protector = new DataProtector();
                    result = protector.Decrypt(result, "TalraLio Data Protection");
                }
            }
            return result;
        }

        /// <summary>
        /// sets the value of the named attribute in theTalraLioDbConnection
        /// </summary>
        /// <param name="name">The attibute name to set. Use the ConnectionStringField class for attibutes provided by C#. You may use any other attribute, whose values will be returned.</param>
        /// <param name="value">The value of the attibute</param>
        public void SetConnectionStringAttribute(string name, string value)
        {

            if (String.IsNullOrEmpty(name))
                throw new BHException("A name must be specified.");

            // The default database connection entry is created empty if it is missing, so the
            // attribute can always be set.
            if (ConfigurationObject.ConnectionStrings.ConnectionStrings["TalraLioDbConnection"] == null)
                ConfigurationObject.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("TalraLioDbConnection", string.Empty));

            var connStrSettings = ConfigurationObject.ConnectionStrings.ConnectionStrings["TalraLioDbConnection"];
            var builder = new SqlConnectionStringBuilder(connStrSettings.ConnectionString);
            // An empty value removes the keyword rather than storing an empty attribute.
            if (!string.IsNullOrEmpty(value))
            {
                // The password is encrypted before storage, so that GetConnectionStringAttribute
                // can decrypt it.
                if (name.ToLower() == ConnectionStringFields.Password)
                {
                    var protector = new DataProtector();
                    value = protector.Encrypt(value, "TalraLio Data Protection");
                }
                builder.Add(name, value);
            }
            else
                builder.Remove(name);
            connStrSettings.ConnectionString = builder.ConnectionString;
            // Each call saves the file straight away.
            ConfigurationObject.Save();
        }

        /// <summary>
        /// Use this to set connection strings settings that are not talralio db connections
        /// </summary>
        /// <param name="attributeName">name of the attibute to set</param>
        /// <param name="connectionStringName">name of the connection string to set</param>
        /// <param name="value">the value to set for the attribute</param>
        public void SetConnectionStringAttributeEx(string attributeName, string connectionStringName, string value)
        {
            if (ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionStringName] == null)
                ConfigurationObject.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(connectionStringName, string.Empty));

            var connStrSettings = ConfigurationObject.ConnectionStrings.ConnectionStrings[connectionStringName];
            var builder = new SqlConnectionStringBuilder(connStrSettings.ConnectionString);
            // An empty value removes the keyword. Values here are stored as given, with no
            // encryption.
            if (!string.IsNullOrEmpty(value))
            {
                builder.Add(attributeName, value);
            }
            else
                builder.Remove(attributeName);
            connStrSettings.ConnectionString = builder.ConnectionString;
            // The file is saved after each call, as in SetConnectionStringAttribute.
            ConfigurationObject.Save();
        }

        #region Deprecated methods

        /// <summary>
        /// DEPRECATED: use GetEncryptedAppSetting() instead
        /// </summary>
        [Obsolete("typo in function name, use GetEncryptedAppSetting() instead", false)]
        public string GetEncyptedAppSetting(string settingName)
        {
            return GetEncryptedAppSetting(settingName);
        }

        /// <summary>
        /// DEPRECATED: use GetClientHostName() instead
        /// </summary>
        [Obsolete("Use GetClientHostName() instead")]
        public string GetClientAddress()
        {
            return GetClientHostName();
        }

        /// <summary>
        /// DEPRECATED: use SetClientHostName() instead
        /// </summary>
        [Obsolete("Use SetClientHostName() instead")]
        public void SetClientAddress(string newAddress)
        {
            SetClientHostName(newAddress);
        }

        /// <summary>
        /// DEPRECATED: use SetHostName() instead
        /// </summary>
        [Obsolete("Use SetHostName() instead")]
        public string SetAddress(string newAddress, string currentSetting)
        {
            return SetHostName(newAddress, currentSetting);
        }

        /// <summary>
        /// DEPRECATED: use GetHostName() instead
        /// </summary>
        [Obsolete("Use GetHostName() instead")]
        public string GetAddress(string addressAttribute)
        {
            return GetHostName(addressAttribute);
        }

        #endregion

        #region System.Configuration.Configuration wrapped functions

        public string FilePath
        {
            get
            {
                return ConfigurationObject == null ? null : ConfigurationObject.FilePath;
            }
        }

        public void AddSection(string name, ConfigurationSection section)
        {
            ConfigurationObject.AddSection(name, section);
        }

        public object GetSection(string sectionName)
        {
            return ConfigurationObject.GetSection(sectionName);
        }

        public void Save(ConfigurationSaveMode saveMode)
        {
            ConfigurationObject.Save(saveMode);
        }

        public void Save(ConfigurationSaveMode saveMode, bool forceSaveAll)
        {
            ConfigurationObject.Save(saveMode, forceSaveAll);
        }

        #endregion
    }
}
