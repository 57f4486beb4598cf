/*
 * Combinable bit flags marking a state as default, missed or delivered.
 */
using System;

namespace TalraLio.Core.Deadline
{
    [Flags]
    public enum DeadlineStateOptions
    {
        None = 0,
        DefaultState = 1,
        MissedState = 2,
        DeliveredState = 4
    }
}
