namespace TalraLio.Client.Infrastructure
{
    /// <summary>
    /// Regions of the Recorder window.
    /// </summary>
    public static class RecorderRegionNames
    {
        public const string ExtendedToolBarRegion = "RecorderExtendedToolBarRegion";

        public const string RightContentRegion = "RecorderRightContentRegion";
    }
}
