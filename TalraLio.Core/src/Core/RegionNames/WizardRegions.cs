/*
 * Region names for a wizard's main, page, progress and commands areas; each value equals its field
 * name.
 */
namespace TalraLio.Core.RegionNames
{
    public static class WizardRegions
    {
        public const string MainRegion = "MainRegion";
        public const string PageRegion = "PageRegion";
        public const string ProgressRegion = "ProgressRegion";
        public const string CommandsRegion = "CommandsRegion";
    }
}
