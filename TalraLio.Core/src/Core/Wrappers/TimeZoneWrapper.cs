/*
 * Supplies the machine's current time zone as a new BHTimeZone on each read, and forwards the
 * static daylight-saving check to System.TimeZone.
 */
using System;
using System.Globalization;

namespace TalraLio.Core.Wrappers
{
    public class TimeZoneWrapper : ITimeZoneWrapper
    {
        public IBHTimeZone CurrentTimeZone => new BHTimeZone(TimeZone.CurrentTimeZone);

        public bool IsDaylightSavingTime(DateTime time, DaylightTime daylightTime)
        {
            return TimeZone.IsDaylightSavingTime(time, daylightTime);
        }
    }
}
