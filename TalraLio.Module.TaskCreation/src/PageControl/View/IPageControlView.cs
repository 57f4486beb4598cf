namespace TalraLio.Module.TaskCreation.PageControl.View
{
    /// <summary>
    /// The view of the task window's pages.
    /// </summary>
    public interface IPageControlView
    {
    }
}
