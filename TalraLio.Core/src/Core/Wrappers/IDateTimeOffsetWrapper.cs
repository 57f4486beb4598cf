/*
 * Supplies the current local and UTC time as DateTimeOffset.
 */
using System;

namespace TalraLio.Core.Wrappers
{
    public interface IDateTimeOffsetWrapper
    {
        DateTimeOffset Now { get; }

        DateTimeOffset UtcNow { get; }
    }
}
