namespace TalraLio.Module.TaskCreation.Events
{
    /// <summary>
    /// Marks the two ends of a print run.
    /// </summary>
    public enum PrintState
    {
        /// <summary>
        /// Printing has been started
        /// </summary>
        Started,

        /// <summary>
        /// Printing has been completed
        /// </summary>
        Completed
    }
}
