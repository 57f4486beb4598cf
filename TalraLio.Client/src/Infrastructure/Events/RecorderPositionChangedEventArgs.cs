namespace TalraLio.Client.Infrastructure.Events
{
    public class RecorderPositionChangedEventArgs
    {
        /// <summary>
        /// Tenths of a second.
        /// </summary>
        public int AudioPosition { get; set; }
    }
}
