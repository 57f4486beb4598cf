/*
 * Presents an IWorkflow view as a read-only IWorkflowContract. Each getter reads the view on every
 * call, so the contract reflects the view's current values rather than a snapshot.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
  /// <summary>
  ///   Adapter class between contract <see cref="IWorkflowContract" /> and view <see cref="IWorkflow" />
  /// </summary>
  [ExcludeFromCodeCoverage]
  public class WorkflowViewToContractAdapter : ContractBase, IWorkflowContract
  {
    private readonly IWorkflow _workflow;

    /// <summary>
    /// The reference is stored without a null check, so a null workflow fails only when a property
    /// is first read.
    /// </summary>
    public WorkflowViewToContractAdapter(IWorkflow workflow)
    {
      _workflow = workflow;
    }

    public Guid Id => _workflow.Id;

    public string Caption => _workflow.Caption;

    public string Description => _workflow.Description;

    public string Name => _workflow.Name;

    public Guid IconId => _workflow.IconId;

    public int SortOrder => _workflow.SortOrder;
  }
}
