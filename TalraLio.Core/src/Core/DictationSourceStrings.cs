namespace TalraLio.Core
{
    /// <summary>
    /// Stores strings storing names of work source in TalraLio
    /// </summary>
    public class DictationSourceStrings
    {
        /// <summary>
        /// String used for unknown work source
        /// </summary>
        public const string Unknown = "Unknown";

        /// <summary>
        /// String used for work from email gateway
        /// </summary>
        public const string EmailGateway = "Email Gateway";

        /// <summary>
        /// String used for work from mobile device
        /// </summary>
        public const string WindowsMobile = "Mobile Device";

        /// <summary>
        /// String used for work from blackberry
        /// </summary>
        public const string BlackBerry = "BlackBerry";

        /// <summary>
        /// String used for work from smart import
        /// </summary>
        public const string SmartImport = "Work Manager";

        /// <summary>
        /// String used for work from TalraLio Go application
        /// </summary>
        public const string TalraLioGo = "TalraLio Go";

        /// <summary>
        /// String used for work from TalraLio Go Android application
        /// </summary>
        public const string Android = "Android";

        /// <summary>
        /// String used for work from TalraLio Go iPhone application
        /// </summary>
        public const string iPhone = "iPhone";

        /// <summary>
        /// String used for work from TalraLio Go BlackBerry10 application
        /// </summary>
        public const string BlackBerry10 = "BlackBerry 10";

        /// <summary>
        /// String used for work from TalraLio Go Windows Phone 7 application
        /// </summary>
        public const string WindowsPhone = "Windows Phone";

        /// <summary>
        /// String used for work from TalraLio Go for Windows application
        /// </summary>
        public const string TalraLioGoForWindows = "TalraLio Go for Windows";

        /// <summary>
        /// String used for work from TalraLio Go for Windows Phone application
        /// </summary>
        public const string TalraLioGoForWindowsPhone = "TalraLio Go for Windows Phone";

        /// <summary>
        /// Pseudonym used for work from TalraLio Go for Windows application
        /// </summary>
        public const string Hub = "TalraLio Hub";
    }
}
