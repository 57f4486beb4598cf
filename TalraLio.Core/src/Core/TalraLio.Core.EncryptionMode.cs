namespace TalraLio.Core
{
    public enum EncryptionMode
    {
        /// <summary>
        /// Unspecified is -1, so Disabled takes the default value 0.
        /// </summary>
        Unspecified = -1,
        Disabled,
        SiteCompatibility,
        Site,
        Department
    }
}
