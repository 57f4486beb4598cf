/*
 * Lets an add-in's IWorkType stand where the host expects IWorkTypeViewModel by forwarding every
 * get and set to it. TaskViewModelToViewAdapter uses it when the add-in assigns SelectedWorkType,
 * so the view model and the add-in then share one underlying object.
 */
using System;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using TalraLio.Client.Models;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.TaskAdapters
{
    public class WorkTypeViewToViewModelAdapter : IWorkTypeViewModel
    {
        /// <summary>
        /// Held by reference; a setter on this adapter changes the add-in's object, and a change
        /// the add-in makes later is seen on the next read.
        /// </summary>
        private readonly IWorkType _workType;

        public WorkTypeViewToViewModelAdapter(IWorkType workType)
        {
            _workType = workType;
        }

        public Guid Id
        {
            get => _workType.Id;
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

        public bool DeadlineManagement
        {
            get => _workType.DeadlineManagement;
            set => _workType.DeadlineManagement = value;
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

        public string Filename
        {
            get => _workType.Filename;
            set => _workType.Filename = value;
        }
    }
}
