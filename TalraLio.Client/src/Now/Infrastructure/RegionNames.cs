namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// Regions of the Now task window.
    /// </summary>
    public static class RegionNames
    {
        public const string ProfilingFormRegion = "ProfilingFormRegion";
    }
}
