namespace TalraLio.Client.Infrastructure.Events
{
    public class RecorderStateChangedEventArgs
    {
        /// <summary>
        /// The new state, as the number of a TalraLio.Client.Infrastructure.States.State.
        /// </summary>
        public int CurrentRecorderState { get; set; }
    }
}
