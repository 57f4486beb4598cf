/*
 * COM-visible interface whose Initialise takes a user or service calling mode, plus a site
 * security update call.
 */
using System;
using System.Runtime.InteropServices;
using TalraLio;

namespace TalraLio.Security
{
    [Guid("C63C5581-CF14-40c2-B790-EB3B9A0A3F2C")]
    [ComVisible(true)]
    public interface ISiteSecurity
    {
        void Initialise( SecurityCallingMode securityCallingMode );
        void UpdateSiteSecurity();
    }
}
