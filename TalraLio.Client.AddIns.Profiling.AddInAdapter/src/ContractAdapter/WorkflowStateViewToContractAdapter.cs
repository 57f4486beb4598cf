/*
 * Presents an IWorkflowState view as a read-only IWorkflowStateContract. The scalar properties
 * pass straight through to the view, while Status is wrapped in a StatusViewToContractAdapter.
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
  public class WorkflowStateViewToContractAdapter : ContractBase, IWorkflowStateContract
  {
    private readonly IWorkflowState _workflowState;
    /// <summary>
    /// Stays null until Status is first read. After that the same adapter is returned on every
    /// read, and the view's Status is not read again.
    /// </summary>
    private IStatusContract _status;

    public WorkflowStateViewToContractAdapter(IWorkflowState workflowState)
    {
      _workflowState = workflowState;
    }

    public Guid Id => _workflowState.Id;
    public string Name => _workflowState.Name;
    public string Caption => _workflowState.Caption;
    public int Order => _workflowState.Order;

    // ReSharper disable once ConvertPropertyToExpressionBody
    public IStatusContract Status => _status ?? (_status = new StatusViewToContractAdapter(_workflowState.Status));
  }
}
