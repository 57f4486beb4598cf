namespace TalraLio.Client.Common.Infrastructure.Interaction.Helpers
{
    /// <summary>
    /// What was being done to a task when an error came.
    /// </summary>
    public enum TaskAction
    {
        OpenNowTask,
        Modified
    }
}
