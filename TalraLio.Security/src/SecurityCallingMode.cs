/*
 * COM-visible enum with exactly two calling modes, User and Service.
 */
using System.Runtime.InteropServices;

namespace TalraLio.Security
{
    [ComVisible(true)]
    public enum SecurityCallingMode
    {
        User,
        Service
    }
}
