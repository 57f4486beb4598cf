namespace TalraLio.Client.Infrastructure
{
    /// <summary>
    /// Regions of the task (Now) window.
    /// </summary>
    public static class NowRegionNames
    {
        public const string RightContentRegion = "NowRightContentRegion";
    }
}
