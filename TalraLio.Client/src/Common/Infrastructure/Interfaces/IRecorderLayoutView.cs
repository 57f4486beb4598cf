namespace TalraLio.Client.Common.Infrastructure.Interfaces
{
    /// <summary>
    /// A view that lays itself out for the Recorder's context; the recorder context manager sets
    /// LayoutMode.
    /// </summary>
    public interface IRecorderLayoutView
    {
        RecorderContext LayoutMode { get; set; }
    }
}
