namespace TalraLio.WcfServices.Common
{
    /// <summary>
    /// This class wraps the configuration service layer making it mockable
    /// </summary>
    public static class ConfigurationService
    {
        /// <summary>
        /// Created on first read, so callers get a default LsaUtility unless one was assigned
        /// first. Assigning a mock here replaces it for every later caller.
        /// </summary>
        private static ILsaUtility _lsaUtility;
        public static ILsaUtility LsaUtility
        {
            get
            {
                if (_lsaUtility == null)
                {
                    _lsaUtility = new LsaUtility();
                }
                return _lsaUtility;
            }
            set
            {
                // Assigning null makes the next read create a fresh default LsaUtility.
                _lsaUtility = value;
            }
        }
    }
}
