namespace TalraLio.Client.Infrastructure
{
    /// <summary>
    /// Regions of the main (Hub) window.
    /// </summary>
    public static class RegionNames
    {
        public const string ToolBarRegion = "ToolBarRegion";
    }
}
