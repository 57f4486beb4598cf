/*
 * Exposes a workflow step state view model through IWorkflowState. Plain properties are read live
 * from the wrapped state, while Status is wrapped once and cached.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using TalraLio.Client.Models;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.TaskAdapters
{
    [ExcludeFromCodeCoverage]
	public class WorkflowStateViewModelToViewAdapter : IWorkflowState
	{
	    private readonly IWorkflowStateViewModel _state;
	    private IStatus _status;

	    public WorkflowStateViewModelToViewAdapter(IWorkflowStateViewModel state)
        {
            _state = state;
        }

	    public Guid Id => _state.Id;
	    public string Name => _state.Name;
	    public string Caption => _state.Caption;
	    public int Order => _state.Order;

	    /// <summary>
	    /// Built on first read from the state's Status at that moment; if the state's Status object
	    /// is replaced later, this adapter keeps returning the old wrapper.
	    /// </summary>
	    public IStatus Status => _status ??(_status= new StatusViewModelToViewAdapter(_state.Status));
    }
}
