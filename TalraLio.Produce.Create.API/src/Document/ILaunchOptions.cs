/*
 * Flags that control how a document is launched, plus a preset that configures the flags for quick
 * launch.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public interface ILaunchOptions
    {
        bool DoSuperCopy { get; set; }
        bool ShowTemplateLauncher { get; set; }
        bool ShowWizard { get; set; }
        void ConfigureToQuickLaunchDocument();
    }
}
