/*
 * Read-only workflow description with caption, name, icon id and SortOrder.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Task {
  public interface IWorkflow {
    Guid Id { get; }

    string Caption { get; }

    string Description { get; }

    string Name { get; }

    Guid IconId { get; }

    int SortOrder { get; }
  }
}
