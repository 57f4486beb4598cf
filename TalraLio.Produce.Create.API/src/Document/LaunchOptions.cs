/*
 * Mutable launch flags with a quick-launch preset and a summary string.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public class LaunchOptions : ILaunchOptions
    {
        public bool DoSuperCopy { get; set; }
        public bool ShowTemplateLauncher { get; set; }
        public bool ShowWizard { get; set; }

        public void ConfigureToQuickLaunchDocument()
        {
            // Clears only the launcher and wizard flags; DoSuperCopy keeps whatever value it had.
            ShowTemplateLauncher = ShowWizard = false;
        }

        /// <summary>
        /// DoSuperCopy is left out of this text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ShowTemplateLauncher: {0}, ShowWizard: {1}",
                ShowTemplateLauncher, ShowWizard);
        }
    }
}
