// Stands in for the application server's security service (the server side of
// TalraLio.WcfServices.IBhSecurityService), which is not part of this code. It answers GetSiteData
// with the site's details from its own settings file, a .config whose appSettings hold SiteId (a
// GUID), EncryptionMode (a number) and, optionally, DepartmentSiteId (Base64). Host it on
// 127.0.0.1 only.
using System;
using System.Configuration;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.WcfServices;

namespace SecurityServiceStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SecurityService : IBhSecurityService
    {
        private readonly string _settingsFile;

        public SecurityService(string settingsFile)
        {
            _settingsFile = settingsFile;
        }

        public SiteData GetSiteData()
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = _settingsFile };
            var settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
            var departmentSiteId = settings["DepartmentSiteId"]?.Value;

            return new SiteData
            {
                siteId = Guid.Parse(settings["SiteId"].Value),
                encryptionMode = int.Parse(settings["EncryptionMode"].Value),
                departmentSiteId = string.IsNullOrEmpty(departmentSiteId) ? null : Convert.FromBase64String(departmentSiteId)
            };
        }
    }
}
