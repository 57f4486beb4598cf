/*
 * Forwards COM interop calls to Marshal: ReleaseComObject lowers the runtime-callable wrapper's
 * reference count by one and returns what is left, while FinalReleaseComObject sets it to zero at
 * once.
 */
using System;
using System.Runtime.InteropServices;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Passes COM interop release calls straight to Marshal.
    /// </summary>
    public class MarshalWrapper : IMarshal
    {
        public int ReleaseComObject(object o)
        {
            return Marshal.ReleaseComObject(o);
        }

        public object GetObjectForIUnknown(IntPtr pUnk)
        {
            return Marshal.GetObjectForIUnknown(pUnk);
        }

        public int FinalReleaseComObject(object o)
        {
            return Marshal.FinalReleaseComObject(o);
        }
    }
}
