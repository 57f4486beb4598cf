/*
 * One page of a form, holding its sections; Order is an int while Version is a short.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface IFormPageView {
    Guid Id { get; }

    Guid InstanceId { get; }

    string Name { get; }

    int Order { get; }

    short Version { get; }

    IEnumerable<IFormSectionView> Sections { get; }

    bool Deleted { get; }
  }
}
