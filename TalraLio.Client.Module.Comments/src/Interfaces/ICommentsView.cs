namespace TalraLio.Client.Module.Comments.Interfaces
{
    /// <summary>
    /// The comments panel.
    /// </summary>
    public interface ICommentsView
    {
    }
}
