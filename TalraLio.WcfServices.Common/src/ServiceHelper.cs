/*
 * Wraps Windows service control and WMI for services picked by name. RestartService stops the
 * service if needed and starts it again, waiting for each state. GetServiceAccount reads the logon
 * name from Win32_Service and tries to resolve it to a principal name through
 * UserPrincipalWrapper. ChangeServiceUser sets a new logon account through the WMI Change method.
 * The first two hide every failure behind false or a string, while ChangeServiceUser shows an
 * error dialog and then rethrows.
 */
namespace TalraLio.WcfServices.Common
{
    using System;
    using System.Linq;
    using System.ServiceProcess;
    using System.Windows.Forms;

    /// <summary>
    /// This is a class that wraps ServiceController class to indentify and control WCF Host services
    /// </summary>
    public class ServiceHelper
    {
        /// <summary>
        /// Restarts the service based on name on current machine
        /// </summary>
        /// <param name="serviceName">Service Name</param>
        /// <returns><c>true</c> if restarted.</returns>
        public static bool RestartService(string serviceName)
        {
            try
            {
                var service = new ServiceController(serviceName);
                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    // Stop is requested for every status other than Stopped. WaitForStatus has no
                    // timeout here, so the call blocks until the service reports Stopped.
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped);
                }
                else if (service.Status == ServiceControllerStatus.StopPending)
                {
                    service.WaitForStatus(ServiceControllerStatus.Stopped);
                }

                service.Start();
                // True is returned only after the service has reached Running. Like the stop wait,
                // this wait has no timeout.
                service.WaitForStatus(ServiceControllerStatus.Running);
                return true;
            }
            catch
            {
                // Any exception, such as a service name that doesn't exist or lack of rights,
                // becomes false, so callers can't tell the causes apart.
                return false;
            }
        }

        /// <summary>
        /// Gets the service account.
        /// </summary>
        /// <param name="serviceName">Name of the service.</param>
        /// <returns>Account name under which service is running</returns>
        public static string GetServiceAccount(string serviceName)
        {
            string serviceAccountName = string.Empty;
            try
            {
                // Backslashes are doubled before quotes are escaped, so the backslash added for a
                // quote is not doubled again. For example, a'b becomes a\'b inside the WQL
                // literal. A null name becomes empty and matches no service.
                string escapedServiceName = (serviceName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                System.Management.SelectQuery serviceSelectQuery = new System.Management.SelectQuery(string.Format("select name, startname from Win32_Service where name = '{0}'", escapedServiceName));
                using (System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(serviceSelectQuery))
                {
                    System.Management.ManagementObjectCollection objectCollection = objectSearcher.Get();
                    // Only a single exact match is used. With zero or several rows, the result
                    // stays empty.
                    if (objectCollection.Count == 1)
                    {
                        foreach (System.Management.ManagementObject service in objectCollection)
                        {
                            serviceAccountName = service["startname"].ToString();
                        }
                    }
                }

                if (!string.IsNullOrEmpty(serviceAccountName))
                {
                    var userPrincipalWrapper = new UserPrincipalWrapper();
                    var user = userPrincipalWrapper.GetUserPrincipal(serviceAccountName);
                    if (user != null)
                    {
                        // Prefers the UPN and falls back to the SAM name. If no principal is
                        // found, the raw startname from WMI is kept.
                        serviceAccountName = user.UserPrincipalName ?? user.SamAccountName;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any failure in WMI or the principal lookup is swallowed, so this may be empty or the
            // unresolved startname.
            return serviceAccountName;
        }

        /// <summary>
        /// Changes the service user.
        /// </summary>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        public static void ChangeServiceUser(string serviceName, string userName, string password)
        {
            try
            {
                string escapedServiceName = (serviceName ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
                using (System.Management.ManagementObject service = new System.Management.ManagementObject(new System.Management.ManagementPath(string.Format("Win32_Service.Name=\"{0}\"", escapedServiceName))))
                {
                    // Win32_Service.Change takes eleven arguments in order: slot 6 is StartName
                    // and slot 7 is StartPassword. The null slots leave the other service settings
                    // unchanged.
                    object[] paramList = new object[11];
                    paramList[6] = userName;
                    paramList[7] = password;
                    object result = service.InvokeMethod("Change", paramList);
                    // Change reports failure as a nonzero status rather than an exception.
                    // Throwing here sends it through the same dialog, logging and rethrow path.
                    if (result != null && Convert.ToUInt32(result) != 0)
                    {
                        throw new InvalidOperationException(string.Format("Changing the service account returned status {0}.", result));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error configuring service account: {0}{0}{1}{0}{0}{2}", Environment.NewLine, ex.Message, ex.StackTrace), "TalraLio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TalraLio.NetCommon.CalriNor.Exception(ex);
                // A bare throw keeps the original stack trace after the dialog and the
                // CalriNor.Exception call.
                throw;
            }
        }
    }
}
