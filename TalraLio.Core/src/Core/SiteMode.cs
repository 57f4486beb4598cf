/*
 * Site hosting mode: standard, single hosted or multi hosted.
 */
namespace TalraLio.Core
{
    public enum SiteMode
    {
        Standard,
        SingleHosted,
        MultiHosted
    }
}
