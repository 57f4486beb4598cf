namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// Where a window was and how high, kept for the next time it opens.
    /// </summary>
    public class UISettings
    {
        public int WindowX { get; set; }

        public int WindowY { get; set; }

        public double Height { get; set; }
    }
}
