/*
 * Exposes the system clock and DateTime's local and UTC conversions behind IDateTimeWrapper,
 * reading DateTime afresh on every call, so two reads of Now can differ.
 */
using System;

namespace TalraLio.Core.Wrappers
{
    public class DateTimeWrapper : IDateTimeWrapper
    {
        public DateTime Now => DateTime.Now;

        public DateTime Today => DateTime.Today;

        public DateTime UtcNow => DateTime.UtcNow;

        public DateTime ToLocalTime(DateTime dateTime)
        {
            return dateTime.ToLocalTime();
        }

        public DateTime ToUniversalTime(DateTime dateTime)
        {
            return dateTime.ToUniversalTime();
        }
    }
}
