using System.Runtime.InteropServices;

namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Supplied by the transport layer, allows us to request a connection ID.
    /// </summary>
    [ComVisible(true)]
    [Guid("AE1835F4-7207-4608-ABD1-5C82A94A5003")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBhConnectionAllocator
    {
        /// <summary>
        /// Called to obtain a connection Id which is unique to the current connection
        /// </summary>
        /// <returns>Integer that represents the current connection, -1 on failure</returns>
        int AllocateConnectionID();
    }
}
