/*
 * Declares a COM-visible callback with one Synchronise method, supplied to a session manager
 * through its SessionUpdater setter.
 */
using System.Runtime.InteropServices;

namespace TalraLio.WcfComms.Common.Interfaces
{
    [ComVisible(true)]
    [Guid("2C8E4C04-9D30-459F-8720-3D1903856A09")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBhSessionUpdater
    {
        void Synchronise();
    }
}
