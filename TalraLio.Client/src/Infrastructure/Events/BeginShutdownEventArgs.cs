using System.ComponentModel;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Passed to the close command when the application begins to shut down.
    /// </summary>
    public class BeginShutdownEventArgs
    {
        /// <summary>
        /// Set Cancel to keep the application running.
        /// </summary>
        public CancelEventArgs CancelArgs { get; set; }
    }
}
