/*
 * COM-visible interface with a call to update site security and a call to set credentials from a
 * user name and password.
 */
using System;
using System.Runtime.InteropServices;

namespace TalraLio.Security
{
    [Guid("919D9E13-D804-4B28-A0E6-99FCFF0AE12D")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISecurityManager
    {
        void UpdateSiteSecurity();

        void SetCredentials(string userName, string password);
    }
}
