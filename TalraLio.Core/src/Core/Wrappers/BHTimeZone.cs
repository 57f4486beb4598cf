/*
 * Adapts a System.TimeZone to IBHTimeZone by forwarding each property and method unchanged to the
 * wrapped instance. The wrapper keeps no state of its own beyond the reference given to its
 * constructor.
 */
using System;
using System.Globalization;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Passes each call on to the System.TimeZone it wraps.
    /// </summary>
    public class BHTimeZone : IBHTimeZone
    {
        private readonly TimeZone _timeZone;

        /// <summary>
        /// The zone is stored as given without a null check, so a null zone surfaces only as a
        /// NullReferenceException at the first member call.
        /// </summary>
        public BHTimeZone(TimeZone timeZone)
        {
            _timeZone = timeZone;
        }

        public string StandardName => _timeZone.StandardName;

        public string DaylightName => _timeZone.DaylightName;

        public TimeSpan GetUtcOffset(DateTime time)
        {
            return _timeZone.GetUtcOffset(time);
        }

        public DaylightTime GetDaylightChanges(int year)
        {
            return _timeZone.GetDaylightChanges(year);
        }

        public DateTime ToUniversalTime(DateTime time)
        {
            return _timeZone.ToUniversalTime(time);
        }

        public DateTime ToLocalTime(DateTime time)
        {
            return _timeZone.ToLocalTime(time);
        }

        public bool IsDaylightSavingTime(DateTime time)
        {
            return _timeZone.IsDaylightSavingTime(time);
        }
    }
}
