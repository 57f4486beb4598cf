/*
 * Read-only status exposing an id, a display name and an icon path.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Task {
  public interface IStatus {
    Guid Id { get; }

    string DisplayName { get; }

    string IconPath { get; }
  }
}
