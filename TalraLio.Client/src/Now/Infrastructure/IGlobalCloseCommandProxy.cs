using Microsoft.Practices.Prism.Commands;

namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// The application's close command, which windows join to veto a shutdown.
    /// </summary>
    public interface IGlobalCloseCommandProxy
    {
        /// <summary>
        /// Run with BeginShutdownEventArgs when the application begins to shut down.
        /// </summary>
        CompositeCommand CloseCommand { get; }
    }
}
