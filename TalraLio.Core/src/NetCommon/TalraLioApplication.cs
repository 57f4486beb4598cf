/*
 * Application identifiers start at one, so zero, the default value, matches no member.
 */
namespace TalraLio.NetCommon
{
    public enum TalraLioApplication
    {
        Hub = 1,
        CapMan = 2,
        Now = 3,
        NowDesigner = 4,
        LaunchedFromDictationInternal = 5,
        ExtensionInternal = 6,
        Recorder = 7
    }
}
