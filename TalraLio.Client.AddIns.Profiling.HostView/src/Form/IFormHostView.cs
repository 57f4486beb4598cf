/*
 * Root of a read-only form tree: its Pages hold sections, sections hold control containers, and
 * containers hold controls and properties, each level with a Deleted flag.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface IFormHostView {
    Guid Id { get; }

    Guid InstanceId { get; }

    int Version { get; }

    IEnumerable<IFormTitleSettingView> FormTitleSettings { get; }

    IEnumerable<IFormPageView> Pages { get; }

    bool Deleted { get; }
  }
}
