/*
 * Read-only priority with an int Colour, display text, default and highest flags, an Order and an
 * int EscalateType.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Task {
  public interface IPriority {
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
