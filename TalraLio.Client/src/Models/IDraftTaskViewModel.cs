namespace TalraLio.Client.Models
{
    /// <summary>
    /// A task not yet sent into its workflow.
    /// </summary>
    public interface IDraftTaskViewModel : ITaskViewModel
    {
        /// <summary>
        /// Sends the draft into its workflow.
        /// </summary>
        void Send();
    }
}
