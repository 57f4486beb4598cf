namespace TalraLio.Module.TaskCreation.Business.Converters
{
    /// <summary>
    /// Functions of the task window buttons
    /// </summary>
    public enum ButtonFunctions
    {
        /// <summary>
        /// Values are fixed so a converter parameter always maps to the same button.
        /// </summary>
        NextAndSend = 0,
        BackAndDiscard = 1,
        SaveAndClose = 2,
        SelectState = 3
    }
}
