/*
 * One quick-launch shortcut: template id, ICE file, display name, read-only id and a personal
 * flag.
 */
namespace TalraLio.Produce.Create.API.QuickLaunch
{
    public interface IQuickLaunchEntry
    {
        int TemplateId { get; set; }
        string IceFile { get; set; }
        string DisplayName { get; set; }
        string Id { get; }
        bool IsPersonal { get; set; }
    }
}
