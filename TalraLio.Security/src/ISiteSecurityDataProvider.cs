/*
 * Declares a single method that returns SiteData for site security.
 */
using TalraLio;
using TalraLio.Core;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace TalraLio.Security
{
    public interface ISiteSecurityDataProvider
    {
        SiteData GetSiteData();
    }
}
