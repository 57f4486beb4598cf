/*
 * Group filter flags, one bit each, that combine with OR; for example, SystemGroups | OtherGroups
 * is 0x11.
 */
namespace TalraLio.NetCommon
{
    using System;

    [Flags()]
    public enum TalraLioGroupFilter
    {
        SystemGroups = 0x00000001,
        DeptFeGroups = 0x00000002,
        DeptSecGroups = 0x00000004,
        DeptWaGroups = 0x00000008,
        OtherGroups = 0x00000010,
        ReportSysAdminGroups = 0x00000020
    }
}
