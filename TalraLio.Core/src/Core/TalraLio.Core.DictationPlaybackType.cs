/*
 * Playback modes; Karaoke is 0 and so the default.
 */
namespace TalraLio.Core
{
    public enum DictationPlaybackType
    {
        Karaoke,
        Streaming
    }
}
