/*
 * Presents an IWorkType view as an IWorkTypeContract by forwarding every property get and set to
 * the wrapped view. ContractBase supplies the contract plumbing that System.AddIn needs to pass
 * this object across the add-in boundary. The adapter keeps no copies of any values.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
  [ExcludeFromCodeCoverage]
  public class WorkTypeViewToContractAdapter : ContractBase, IWorkTypeContract
  {
    /// <summary>
    /// This is the adapter's only state, so each property reads from and writes to the view at the
    /// moment it is accessed.
    /// </summary>
    private readonly IWorkType _workType;

    /// <summary>
    /// The view is stored without a null check, so a null view only fails on the first property
    /// access.
    /// </summary>
    public WorkTypeViewToContractAdapter(IWorkType workType)
    {
      _workType = workType;
    }

    public Guid Id
    {
      get => _workType.Id;
      // The setters write straight through, so a value set through the contract changes the view
      // instance the adapter was built with.
      set => _workType.Id = value;
    }
    public string Name
    {
      get => _workType.Name;
      set => _workType.Name = value;
    }
    public bool Disabled
    {
      get => _workType.Disabled;
      set => _workType.Disabled = value;
    }
    public Guid? PriorityId
    {
      get => _workType.PriorityId;
      set => _workType.PriorityId = value;
    }
    public Guid? WorkflowId
    {
      get => _workType.WorkflowId;
      set => _workType.WorkflowId = value;
    }
    public int Usage
    {
      get => _workType.Usage;
      set => _workType.Usage = value;
    }
    public Guid? FormId
    {
      get => _workType.FormId;
      set => _workType.FormId = value;
    }
    public bool DeadlineManagement
    {
      get => _workType.DeadlineManagement;
      set => _workType.DeadlineManagement = value;
    }
    public string Filename
    {
      get => _workType.Filename;
      set => _workType.Filename = value;
    }
  }
}
