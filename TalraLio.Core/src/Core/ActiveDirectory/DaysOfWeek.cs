/*
 * Day-of-week bit flags that combine into sets, e.g. Weekdays is 1+2+4+8+16 = 31.
 */
using System;

namespace TalraLio.Core.ActiveDirectory
{
    [Flags]
    public enum DaysOfWeek
    {
        None = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 4,
        Thursday = 8,
        Friday = 16,
        Weekdays = 31,
        Saturday = 32,
        Sunday = 64,
        Weekend = 96,
        All = 127

    }
}
