/*
 * Supplies the current time and date and converts DateTime values between local and UTC.
 */
using System;

namespace TalraLio.Core.Wrappers
{
    public interface IDateTimeWrapper
    {
        DateTime Now { get; }

        DateTime Today { get; }

        DateTime UtcNow { get; }

        DateTime ToLocalTime(DateTime dateTime);

        DateTime ToUniversalTime(DateTime dateTime);
    }
}
