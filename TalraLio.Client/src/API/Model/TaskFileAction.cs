namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// What is pending for an attached file: nothing, its upload or its removal.
    /// </summary>
    public enum TaskFileAction
    {
        UNCHANGED,
        CREATED,
        DELETED
    }
}
