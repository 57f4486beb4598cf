/*
 * COM interop helpers that release COM objects and wrap an IUnknown pointer.
 */
using System;

namespace TalraLio.Core.Wrappers
{
    public interface IMarshal
    {
        int ReleaseComObject(object o);

        object GetObjectForIUnknown(IntPtr pUnk);

        int FinalReleaseComObject(object o);
    }
}
