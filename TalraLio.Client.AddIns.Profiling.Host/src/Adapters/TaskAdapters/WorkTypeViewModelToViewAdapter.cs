/*
 * Exposes a work type view model through the add-in's IWorkType interface, with both getters and
 * setters passing straight through, so edits the add-in makes land on the view model itself. It
 * mirrors WorkTypeViewToViewModelAdapter, which wraps in the opposite direction.
 */
using System;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using TalraLio.Client.Models;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.TaskAdapters
{
	/// <summary>
	/// When TaskViewModelToViewAdapter.SelectedWorkType is set to an instance of this class, the
	/// view model receives a WorkTypeViewToViewModelAdapter around it. Reads then pass through both
	/// layers to the original view model, and a write of Name travels the same chain to it.
	/// </summary>
	public class WorkTypeViewModelToViewAdapter : IWorkType
	{
	    /// <summary>
	    /// The view model is held, not copied, so every setter below changes the shared object
	    /// other code also sees.
	    /// </summary>
	    private readonly IWorkTypeViewModel _workTypeViewModel;

	    public WorkTypeViewModelToViewAdapter(IWorkTypeViewModel workTypeViewModel)
        {
            _workTypeViewModel = workTypeViewModel;
        }

	    public Guid Id
	    {
	        get { return _workTypeViewModel.Id; }
	        set { _workTypeViewModel.Id = value; }
	    }

	    public string Name
	    {
	        get { return _workTypeViewModel.Name; }
	        set { _workTypeViewModel.Name = value; }
	    }

	    public bool Disabled
	    {
	        get { return _workTypeViewModel.Disabled; }
	        set { _workTypeViewModel.Disabled = value; }
	    }

	    public Guid? PriorityId
	    {
	        get { return _workTypeViewModel.PriorityId; }
	        set { _workTypeViewModel.PriorityId = value; }
	    }

	    public Guid? WorkflowId
	    {
	        get { return _workTypeViewModel.WorkflowId; }
	        set { _workTypeViewModel.WorkflowId = value; }
	    }

	    public int Usage
	    {
	        get { return _workTypeViewModel.Usage; }
	        set { _workTypeViewModel.Usage = value; }
	    }

	    public Guid? FormId
	    {
	        get { return _workTypeViewModel.FormId; }
	        set { _workTypeViewModel.FormId = value; }
	    }

	    public bool DeadlineManagement
	    {
	        get { return _workTypeViewModel.DeadlineManagement; }
	        set { _workTypeViewModel.DeadlineManagement = value; }
	    }

	    public string Filename
	    {
	        get { return _workTypeViewModel.Filename; }
	        set { _workTypeViewModel.Filename = value; }
	    }
	}
}
