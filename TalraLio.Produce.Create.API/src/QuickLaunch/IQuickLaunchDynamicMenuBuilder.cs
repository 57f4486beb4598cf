/*
 * Produces the quick-launch menu as an XML string.
 */
namespace TalraLio.Produce.Create.API.QuickLaunch
{
    public interface IQuickLaunchDynamicMenuBuilder
    {
        string GetMenuXml();
    }
}
