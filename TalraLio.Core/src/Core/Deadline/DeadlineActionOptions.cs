/*
 * Combinable bit flags for the deadline behaviour of an action.
 */
using System;

namespace TalraLio.Core.Deadline
{
    [Flags]
    public enum DeadlineActionOptions
    {
        None = 0,
        RequiresDeadline = 1,
        Invokable = 2,
        Revisit = 4
    }
}
