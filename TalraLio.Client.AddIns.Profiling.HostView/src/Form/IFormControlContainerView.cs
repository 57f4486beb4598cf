/*
 * Read-only control container inside a form section, holding its controls and its container
 * properties as enumerables, plus a short Version and a Deleted flag.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface IFormControlContainerView {
    Guid Id { get; }

    Guid SectionId { get; }

    int Type { get; }

    IEnumerable<IFormControlView> Controls { get; }

    IEnumerable<IControlContainerPropertyView> Properties { get; }

    short Version { get; }

    bool Deleted { get; }
  }
}
