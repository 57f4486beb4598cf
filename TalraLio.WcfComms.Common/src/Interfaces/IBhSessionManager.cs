using System.Runtime.InteropServices;

namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Manages an application session.
    /// </summary>
    [ComVisible(true)]
    [Guid("36A59C46-26C8-4432-9A1F-E16BD546CEA1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBhSessionManager
    {
        /// <summary>
        /// The IBhSessionReceiver Receiver object provided by the implementer.
        /// </summary>
        IBhSessionReceiver SessionReceiver { set; }
        /// <summary>
        /// The IBhConnectionAllocator ConnectionAllocator object provided by the implementer.
        /// </summary>
        IBhConnectionAllocator ConnectionAllocator { set; }
        /// <summary>
        /// The IBhSessionUpdater SessionUpdater object provided by the implementer.
        /// </summary>
        IBhSessionUpdater SessionUpdater { set; }
    }
}
