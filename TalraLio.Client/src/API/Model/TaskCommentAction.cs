namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// What is to be done with a comment when its task is saved: nothing, add it, store its new
    /// text, or delete it.
    /// </summary>
    public enum TaskCommentAction
    {
        None,
        Added,
        Modified,
        Deleted
    }
}
