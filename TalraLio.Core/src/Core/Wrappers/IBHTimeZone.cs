/*
 * Time zone view: UTC offset and daylight saving status for a moment, a year's daylight changes,
 * zone names, and local and UTC conversion.
 */
using System;
using System.Globalization;

namespace TalraLio.Core.Wrappers
{
    public interface IBHTimeZone
    {
        TimeSpan GetUtcOffset(DateTime time);
        DaylightTime GetDaylightChanges(int year);

        string StandardName { get; }
        string DaylightName { get; }
        DateTime ToUniversalTime(DateTime time);
        DateTime ToLocalTime(DateTime time);
        bool IsDaylightSavingTime(DateTime time);

    }
}
