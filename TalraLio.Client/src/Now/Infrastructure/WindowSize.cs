namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// The size a window opens at.
    /// </summary>
    public enum WindowSize
    {
        Normal
    }
}
