namespace TalraLio.Client.Module.Create.View
{
    /// <summary>
    /// The Recorder ribbon's New Document button.
    /// </summary>
    public interface IRecorderTopBarView
    {
    }
}
