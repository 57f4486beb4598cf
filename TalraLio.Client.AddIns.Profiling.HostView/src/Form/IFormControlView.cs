/*
 * Describes one form control; MRUEnabled is its only settable member, and SourceId, ParentId and
 * FilterControlId are nullable Guids that may carry no value.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface IFormControlView {
    Guid Id { get; }

    Guid ContainerId { get; }

    Guid? SourceId { get; }

    Guid? ParentId { get; }

    string DisplayName { get; }

    int Type { get; }

    int Order { get; }

    string DefaultValue { get; }

    bool Required { get; }

    bool Visible { get; }

    string CustomAttributeName { get; }

    bool MRUEnabled { get; set; }

    short Version { get; }

    bool Deleted { get; }

    Guid? FilterControlId { get; }
  }
}
