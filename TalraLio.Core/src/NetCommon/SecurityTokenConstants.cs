/*
 * Activation token constants: an expiry value of 14, a single use, an action path, and two
 * query-string suffixes that set isAdminUser to true or false.
 */
namespace TalraLio.NetCommon
{
    public static class SecurityTokenConstants
    {
        public static class ActivationToken
        {
            public const int ActivationTokenExpiryTime = 14;
            public const int ActivationTokenUsages = 1;
            public const string ActivationTokenActionName = "Account/Activate";
            public const string ActivationTokenActionIsAdminParameter = "?isAdminUser=true";
            public const string ActivationTokenActionNonAdminParameter = "?isAdminUser=false";
        }
    }
}
