/*
 * Speech recognition licence states, including expiry and author, server or user limits.
 */
namespace TalraLio.Core
{
    public enum SpeechRecognitionLicenceState
    {
        Unknown,
        Licenced,
        NotLicenced,
        LicenceExpired,
        AuthorNotLicenced,
        ServerLimitExceeded,
        UserLimitExceeded
    }
}
