namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// A record of the work done on a task.
    /// </summary>
    public class Performance
    {
    }
}
