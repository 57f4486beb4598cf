/*
 * User type flags that combine with OR; Undefined is zero with no bit set, and FeeEarner |
 * Secretary is 3.
 */
namespace TalraLio.NetCommon
{
    using System;

    [Flags()]
    public enum TalraLioUserType
    {
        Undefined = 0x00000000,
        FeeEarner = 0x00000001,
        Secretary = 0x00000002,
        WorkAdmin = 0x00000004,
        System = 0x00000008,
        Server = 0x00000010
    }
}
