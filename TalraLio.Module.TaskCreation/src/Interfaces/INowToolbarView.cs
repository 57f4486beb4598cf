namespace TalraLio.Module.TaskCreation.Interfaces
{
    /// <summary>
    /// The toolbar button that creates a Now task.
    /// </summary>
    public interface INowToolbarView
    {
    }
}
