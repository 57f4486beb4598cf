namespace TalraLio.NetCommon
{
    /// <summary>
    /// Facility Code.
    /// </summary>
    public static class FacilityCodes
    {
        /// <summary>
        /// No Facility Code.
        /// </summary>
        public const short None = 0;

        /// <summary>
        /// The server Facility Code.
        /// </summary>
        public const short Server = 2560;

        /// <summary>
        /// The Database Facility Code.
        /// </summary>
        public const short Database = 2561;

        /// <summary>
        /// The Client Facility Code.
        /// </summary>
        public const short Client = 2562;

        /// <summary>
        /// The Telephony Facility Code
        /// </summary>
        public const short Telephony = 2564;

        /// <summary>
        /// The Client API Facility Code.
        /// </summary>
        public const short ClientAPI = 2568;

        /// <summary>
        /// The CommsProtocol Facility Code.
        /// </summary>
        public const short CommsProtocol = 2576;

        /// <summary>
        /// The Security Facility Code.
        /// </summary>
        public const short Security = 2592;

        /// <summary>
        /// The License Facility Code.
        /// </summary>
        public const short License = 2624;


        /// <summary>
        /// The method gets facility code from error code.
        /// </summary>
        /// <param name="errorCode">The Error Code.</param>
        /// <returns>The Facility Code.</returns>
        public static short GetFacility(int errorCode)
        {
            // Takes bits 16 to 28 of an error code, HRESULT-style. Example: 0x8A200005 shifted
            // right 16 gives 0x8A20, masked with 0x1FFF gives 0x0A20 = 2592, which is Security.
            return (short)((errorCode >> 16) & 0x1fff);
        }

        /// <summary>
        /// The method identifies whether the error is related to security.
        /// </summary>
        /// <param name="errorCode">The Error Code.</param>
        /// <returns>True if the error is related to security error otherwise false.</returns>
        public static bool IsSecurityError(int errorCode)
        {
            // True only when the extracted facility is exactly 2592; codes from any other facility
            // give false.
            return (GetFacility(errorCode) == FacilityCodes.Security);
        }
    }

    
}
