namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// The client's windows.
    /// </summary>
    public enum CloseWindowTarget
    {
        NowTask
    }
}
