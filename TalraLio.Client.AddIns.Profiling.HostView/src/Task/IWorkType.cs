/*
 * Mutable work type settings; every property is settable, and PriorityId, WorkflowId and FormId
 * are nullable Guids that may be unset.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Task {
  public interface IWorkType {
    Guid Id { get; set; }
    string Name { get; set; }
    bool Disabled { get; set; }
    Guid? PriorityId { get; set; }
    Guid? WorkflowId { get; set; }
    int Usage { get; set; }
    Guid? FormId { get; set; }
    bool DeadlineManagement { get; set; }
    string Filename { get; set; }
  }
}
