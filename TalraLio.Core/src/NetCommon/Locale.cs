/*
 * Locale constants; only Neutral, with value zero, is defined.
 */
namespace TalraLio.NetCommon
{
    public static class Locale
    {
        public const int Neutral = 0;
    }
}
