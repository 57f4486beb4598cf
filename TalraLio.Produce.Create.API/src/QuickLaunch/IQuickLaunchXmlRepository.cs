/*
 * Repository whose entries are tied to separate global and personal XML paths.
 */
namespace TalraLio.Produce.Create.API.QuickLaunch
{
    public interface IQuickLaunchXmlRepository : IQuickLaunchRepository
    {
        string GlobalXmlPath { get; }
        string PersonalXmlPath { get; }
    }
}
