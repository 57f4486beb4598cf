/*
 * Read-only workflow state with a name, caption, Order and linked IStatus.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Task {
  public interface IWorkflowState {
    Guid Id { get; }

    string Name { get; }

    string Caption { get; }

    int Order { get; }

    IStatus Status { get; }
  }
}
