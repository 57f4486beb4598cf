/*
 * Read-only data value; Id and ParentId are strings, while SourceId is a Guid.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface IDataValueView {
    string Id { get; }

    int IdType { get; }

    int Order { get; }

    Guid SourceId { get; }

    string Value { get; }

    bool Local { get; }

    string ParentId { get; }
  }
}
