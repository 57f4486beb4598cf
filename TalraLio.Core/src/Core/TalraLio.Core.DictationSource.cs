/*
 * Dictation origins with explicit numbers that must stay fixed. All is -1, outside the range of
 * the real sources, and 1 to 3 are unassigned.
 */
namespace TalraLio.Core
{
    public enum DictationSource
    {
        All = -1,
        Unspecified = 0,
        EmailGateway = 4,
        WebClient = 5,
        WindowsMobile = 6,
        BlackBerry = 7,
        HostedServicesClient = 8,
        TaskImport = 9,
        TalraLioGo = 10,
        iPhone = 11,
        Android = 12,
        BlackBerry10 = 13,
        WindowsPhone = 14,
        TalraLioNow = 15,
        TalraLioGoForWindows = 16,
        TalraLioGoForWindowsPhone = 17,
        Hub = 18,
        ServiceProviderGateway = 19,
        Now = 20,
        NowPortable = 21
    }
}
