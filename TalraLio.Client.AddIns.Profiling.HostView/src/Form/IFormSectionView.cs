/*
 * One section of a form page, listing the control containers it holds along with an Order, Name,
 * short Version and Deleted flag.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface IFormSectionView {
    Guid Id { get; }

    Guid PageId { get; }

    int Order { get; }

    string Name { get; }

    IEnumerable<IFormControlContainerView> ControlContainers { get; }

    short Version { get; }

    bool Deleted { get; }
  }
}
