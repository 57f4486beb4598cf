/*
 * Usage flags; None is zero and Voice | Now equals 3.
 */
using System;

namespace TalraLio.NetCommon
{
    [Flags()]
    public enum WorkTypeUsage
    {
        None = 0,
        Voice = 1,
        Now = 2
    }
}
