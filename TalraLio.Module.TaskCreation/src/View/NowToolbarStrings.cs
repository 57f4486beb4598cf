using TalraLio.Module.TaskCreation.Properties;

namespace TalraLio.Module.TaskCreation.View
{
    /// <summary>
    /// The texts of the toolbar view.
    /// </summary>
    public static class NowToolbarStrings
    {
        /// <summary>
        /// The tooltip of the button that creates a Now task.
        /// </summary>
        public static string NewNowTask => Resources.NowTaskCreation;
    }
}
