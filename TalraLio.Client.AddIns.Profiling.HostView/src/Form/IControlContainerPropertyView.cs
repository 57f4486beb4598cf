/*
 * Exposes a string Value keyed by an Id and a ContainerId, all read-only.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface IControlContainerPropertyView {
    Guid Id { get; }

    Guid ContainerId { get; }

    string Value { get; }
  }
}
