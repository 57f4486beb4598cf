/*
 * Read-only description of a task priority, with display text, a colour held as an int, and an
 * order.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Task
{
    using System;

    public interface IPriority
    {
        Guid Id { get; }

        int Colour { get; }

        string DisplayName { get; }

        string Description { get; }

        bool IsDefault { get; }

        bool IsHighest { get; }

        int Order { get; }

        int EscalateType { get; }
    }
}
