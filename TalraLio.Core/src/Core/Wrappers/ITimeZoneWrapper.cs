/*
 * Gives the current time zone and tests for daylight saving time against given daylight rules.
 */
using System;
using System.Globalization;

namespace TalraLio.Core.Wrappers
{
    public interface ITimeZoneWrapper
    {
        IBHTimeZone CurrentTimeZone { get; }

        bool IsDaylightSavingTime(DateTime time, DaylightTime daylightTime);
    }
}
