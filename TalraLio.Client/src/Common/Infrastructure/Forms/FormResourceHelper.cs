namespace TalraLio.Client.Common.Infrastructure.Forms
{
    /// <summary>
    /// Chooses the styles forms are shown with.
    /// </summary>
    public static class FormResourceHelper
    {
        /// <summary>
        /// The mode whose form styles are in use.
        /// </summary>
        public static FormResourceMode Mode { get; private set; }

        public static void SwitchFormStylesForAppMode(FormResourceMode mode)
        {
            Mode = mode;
        }
    }
}
