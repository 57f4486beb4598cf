using System.Runtime.InteropServices;

namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Represents an object that hosts a number of client sessions over a common transport object.
    /// </summary>
    [ComVisible(true)]
    [Guid("8F87FF02-DE2C-4B9A-9C45-FE50326E22B6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBhSessionHost
    {
        /// <summary>
        /// Starts the current resource or instance.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops the current instance of the server host.
        /// </summary>
        void Stop();
    }
}
