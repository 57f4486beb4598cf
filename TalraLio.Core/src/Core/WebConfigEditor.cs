using System.Web.Configuration;
using System.Web.Hosting;

namespace TalraLio.Core
{
    /// <summary>
    /// A ConfigEditor over the web.config at the root of the running web application.
    /// </summary>
    public class WebConfigEditor : ConfigEditor
    {
        public WebConfigEditor()
            : base(new ConfigurationWrapper(WebConfigurationManager.OpenWebConfiguration(HostingEnvironment.ApplicationVirtualPath)))
        {
        }
    }
}
