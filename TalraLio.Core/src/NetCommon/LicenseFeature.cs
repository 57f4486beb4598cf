namespace TalraLio.NetCommon
{
    /// <summary>
    /// Specifies the available license features in TalraLio Enterprise that can be checked by the Hub
    /// </summary>
    public enum LicenseFeature
    {
        /// <summary>
        /// Unknown is zero, so an unset feature never matches a licensed one.
        /// </summary>
        Unknown = 0,
        SpGatewayReceive = 1,
        SpGatewaySend = 2,
        EmailGateway = 3,
        TeamTracker = 4
    }
}
