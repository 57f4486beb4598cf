using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Microsoft.Win32;
using TalraLio.NetCommon;
using TalraLio.Core.Properties;

namespace TalraLio.Core
{
	public class EnterpriseWCFUtilities
	{
        /// <summary>
        /// Returns a WCF endpoint address for the specified server and service in a Service Principal namespace.
        /// </summary>
        /// <param name="server">The server hosting the service</param>
        /// <param name="portAndServiceName">The port number and service name, e.g. 12345/NotificationService</param>
        /// <returns>The endpoint address</returns>
        public static EndpointAddress GenerateEndpointAddress(string server, string portAndServiceName)
        {
            return new EndpointAddress(new Uri("net.tcp://" + server + ":" + portAndServiceName), EndpointIdentity.CreateSpnIdentity(""), new AddressHeader[] { });
        }

        /// <summary>
        /// Returns a WCF endpoint address for the specified server, port and service in a Service Principal namespace.
        /// </summary>
        /// <param name="server">The server hosting the service</param>
        /// <param name="port">The port number for the service</param>
        /// <param name="serviceName">The name of the service</param>
        /// <returns>The endpoint address</returns>
        public static EndpointAddress GenerateEndpointAddress(string server, int port, string serviceName)
        {
            string portAndServiceName = string.Format("{0}/{1}", port, serviceName);

            return GenerateEndpointAddress(server, portAndServiceName);
        }

        /// <summary>
        /// Returns a WCF endpoint address for the specified port and service in a Service Principal namespace.
        /// The server where the service resides is retrieved from the registry.
        /// </summary>
        /// <param name="portAndServiceName">The port number and service name, e.g. 12345/NotificationService</param>
        /// <returns>The endpoint address</returns>
        public static EndpointAddress GenerateEndpointAddress(string portAndServiceName)
        {
            // We don't need an SPN specifying as we are using windows security
            // This means that the client uses Kerberos to authenticate the service
            // Kerberos uses the UPN, not the SPN. The UPN is included in the endpoint address,

            string server = GetWebServicesAddress();

            if (string.IsNullOrEmpty(server))
            {
                throw new BHException(Resources.ERR_SERVICES_ADDRESS_NOT_CONFIGURED_INTERNAL);
            }

            return GenerateEndpointAddress(server, portAndServiceName);
        }

        /// <summary>
        /// Returns the web services address:
        /// - if configured for the current user, uses that.
        /// - otherwise, uses the local machine setting. 
        /// </summary>
        /// <returns></returns>
        public static string GetWebServicesAddress()
		{
            string lmAddress = string.Empty;
            string cuAddress = string.Empty;

            string key = ApplicationInformation.IsRunningAs64Bit() ? @"Software\Wow6432Node\TalraLio\TotalSpeech\v3" : @"Software\TalraLio\TotalSpeech\v3";

            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(key))
            {
                if (rk != null)
                {
                    lmAddress = (string)rk.GetValue("WebServicesServer");
                }
            }

            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\TalraLio\TotalSpeech\v3"))
            {
                if (rk != null)
                {
                    cuAddress = (string)rk.GetValue("WebServicesServer");
                }
            }

            if (!string.IsNullOrEmpty(cuAddress))
            { 
                lmAddress = cuAddress; 
            }

			return lmAddress;
		}
	}
}
