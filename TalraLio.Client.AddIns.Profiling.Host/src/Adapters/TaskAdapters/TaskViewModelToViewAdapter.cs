/*
 * Exposes a task view model to a profiling add-in and applies the add-in's changes to it. Workflow
 * and priority changes go through SetWorkflowAndPriorityById. If the task has no workflow step
 * state, the change is applied at once after an optional notice. Otherwise the choice is parked in
 * temporary fields until a confirmation callback applies it or drops it. Workflow, priority, state
 * and work-type adapters are built lazily and cached. The workflow and priority caches are cleared
 * whenever a change is applied. The notice's "do not show again" choice is loaded from local user
 * settings at construction and written back when the user changes it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Models;
using TalraLio.NetCommon;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLioProfilingResources = TalraLio.Client.AddIns.Profiling.Host.Properties.Resources;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.TaskAdapters
{
    public class TaskViewModelToViewAdapter : ITaskHostView
    {
        private readonly ITaskViewModel _view;
        private readonly INotificationService _notificationService;
        private readonly IUserSettingsService _userSettingsService;
        /// <summary>
        /// Pending workflow and priority chosen while a confirmation is open; ConfirmationResult
        /// reads them and then clears both.
        /// </summary>
        private IWorkflowViewModel _selectedWorkflowTemp;
        private IPriorityViewModel _selectedPriorityTemp;
        /// <summary>
        /// In-memory copy of the local setting; each adapter instance loads it once, and
        /// SetDoNotShowAgain keeps it and the stored setting in step.
        /// </summary>
        private bool _doNotShowNotification;

        public TaskViewModelToViewAdapter(ITaskViewModel view,
            INotificationService notificationService,
            IUserSettingsService userSettingsService)
        {
            _view = view;
            _notificationService = notificationService;
            _userSettingsService = userSettingsService;
            _doNotShowNotification = _userSettingsService.GetLocalSetting<bool>(UserSettingKeys.IWRDoNotShowConfirmation);
        }

        public Guid TaskState => _view.Status;

        /// <summary>
        /// An existing key is overwritten and a new key is added, so repeated calls with the same
        /// key leave a single entry holding the last value.
        /// </summary>
        public void SetCustomAttribute(string key, string value)
        {
            if (_view.CustomAttributes.ContainsKey(key))
                _view.CustomAttributes[key] = value;
            else
                _view.CustomAttributes.Add(key, value);
        }

        /// <summary>
        /// A missing key returns an empty string, so callers cannot tell a missing attribute from
        /// one stored as empty.
        /// </summary>
        public string GetCustomAttribute(string key)
        {
            if (!_view.CustomAttributes.ContainsKey(key))
            {
                return string.Empty;
            }
            return _view.CustomAttributes[key];
        }

        /// <summary>
        /// A null id, or an id that matches nothing in the task's lists, resolves to null, and null
        /// means "keep the current value" below. Example: workflowId matches workflow W and
        /// priorityId is null, so the workflow becomes W and the priority is left unchanged.
        /// </summary>
        public void SetWorkflowAndPriorityById(Guid? workflowId, Guid? priorityId)
        {

            var selectedWorkFlow = workflowId.HasValue
                ? _view.Workflows.FirstOrDefault(x => x.Id == workflowId.Value)
                : null;
            IPriorityViewModel selectedPriority = priorityId.HasValue
                ? _view.Priorities.FirstOrDefault(x => x.Id == priorityId.Value)
                : null;

            // Interface-typed == compares references, so this returns early only when the found
            // items are the very objects already set on the task.
            if (selectedWorkFlow == _view.Workflow && selectedPriority == _view.Priority)
                return;

            // With no workflow step state the change is applied directly; once a step state exists
            // it waits for the user's confirmation.
            if (_view.WorkflowStepState == null)
            {
                // The notice is raised before the assignments, and the change is applied whatever
                // the user does with the notice.
                PublishIWRNotification();

                _view.Workflow = selectedWorkFlow ?? _view.Workflow;
                _view.Priority = selectedPriority ?? _view.Priority;
                // Dropping the cached adapters makes the next read of SelectedWorkflow or
                // SelectedPriority wrap the new values; the cached State is not reset here.
                _workflow = null;
                _priority = null;
                return;
            }

            PublishIWRNotificationForInProgressTask(selectedWorkFlow, selectedPriority);
        }

        /// <summary>
        /// The choice is stored before RaiseConfirmation, because the callback may run later and
        /// has only these fields to go on.
        /// </summary>
        private void PublishIWRNotificationForInProgressTask(IWorkflowViewModel workflow, IPriorityViewModel priority)
        {
            _selectedWorkflowTemp = workflow;
            _selectedPriorityTemp = priority;
            var confirmation = new DetailedConfirmation
            {
                Title= TalraLioProfilingResources.IWRNotificationTitle,
                Caption= TalraLioProfilingResources.IWRNotificationCaption,
                Content = TalraLioProfilingResources.IWRConfirmationContent,
                Callback  = ConfirmationResult
            };

            _notificationService.RaiseConfirmation(confirmation);
        }

        /// <summary>
        /// Only a confirmed DetailedConfirmation applies the parked choice. The temporary fields
        /// are cleared on every path, so a later confirmation cannot apply a stale choice.
        /// </summary>
        private void ConfirmationResult(INotification confirmationResult)
        {
            if (confirmationResult is DetailedConfirmation confirmation && confirmation.Confirmed)
            {
                _view.Workflow = _selectedWorkflowTemp ?? _view.Workflow;
                _view.Priority = _selectedPriorityTemp ?? _view.Priority;
                _workflow = null;
                _priority = null;
            }

            _selectedWorkflowTemp = null;
            _selectedPriorityTemp = null;
        }

        /// <summary>
        /// Raised only while the user has not opted out; the checkbox result comes back through
        /// SetDoNotShowAgain.
        /// </summary>
        private void PublishIWRNotification()
        {
            if (!_doNotShowNotification)
            {
                var notification = new DetailedNotification
                {
                    Title = TalraLioProfilingResources.IWRNotificationTitle,
                    ShowDoNotShowAgainCheckBox = true,
                    Callback = SetDoNotShowAgain,
                    Caption = TalraLioProfilingResources.IWRNotificationCaption,
                    Content = TalraLioProfilingResources.IWRNotificationContent
                };
                _notificationService.RaiseNotification(notification);
            }
        }

        /// <summary>
        /// Persisting the flag lets adapters built later, such as the new one each read of
        /// ProfilingDataProviderHost.Task creates, load the user's choice in their constructor.
        /// </summary>
        private void SetDoNotShowAgain(INotification notification)
        {
            if (notification is DetailedNotification confirmation)
            {
                _doNotShowNotification = confirmation.DoNotShowAgain;
                _userSettingsService.SetLocalSetting(UserSettingKeys.IWRDoNotShowConfirmation, _doNotShowNotification);
            }
        }

        [ExcludeFromCodeCoverage]
        public string Title
        {
            // A null title is returned as an empty string, so the add-in never sees null here.
            get => _view.Title ?? string.Empty;
            set => _view.Title = value;
        }

        [ExcludeFromCodeCoverage]
        public bool AutoGeneratedTitle
        {
            get => _view.AutoGeneratedTitle;
            set => _view.AutoGeneratedTitle = value;
        }

        [ExcludeFromCodeCoverage]
        public Guid? ProfilingSourceId
        {
            get => _view.ProfilingSourceId;
            set => _view.ProfilingSourceId = value;
        }

        [ExcludeFromCodeCoverage]
        public IWorkType SelectedWorkType
        {
            // The getter wraps the view model's work type once and caches it. The setter caches
            // the add-in's object and hands the view model a write-through adapter over it, so
            // later edits to that object reach the view model.
            get => _workType ?? (_workType = new WorkTypeViewModelToViewAdapter(_view.WorkType));
            set { _workType = value; _view.WorkType = new WorkTypeViewToViewModelAdapter(_workType); }
        }

        [ExcludeFromCodeCoverage]
        public IEnumerable<IWorkType> WorkTypes => _workTypes ?? (_workTypes = _view.WorkTypes.ToList().Select(Convert));

        private IWorkType _workType;
        private IEnumerable<IWorkType> _workTypes;
        private IWorkflow _workflow;
        private IWorkflowState _state;
        private IPriority _priority;

        [ExcludeFromCodeCoverage]
        public IWorkflow SelectedWorkflow
        {
            // Cached on first read, until this adapter changes the task's workflow.
            get => _workflow ?? (_workflow = new WorkflowViewModelToViewAdapter(_view.Workflow));
        }

        [ExcludeFromCodeCoverage]
        public IWorkflowState State
        {
            // Built once from the step state present at first read; nothing in this class clears
            // it afterwards.
            get => _state ?? (_state = new WorkflowStateViewModelToViewAdapter(_view.WorkflowStepState));
        }

        [ExcludeFromCodeCoverage]
        public IPriority SelectedPriority
        {
            // Cached on first read, until this adapter changes the task's priority.
            get => _priority ?? (_priority = new PriorityViewModelToViewAdapter(_view.Priority.Priority));
        }

        [ExcludeFromCodeCoverage]
        private static IWorkType Convert(IWorkTypeViewModel workType)
        {
            return new WorkTypeViewModelToViewAdapter(workType);
        }
    }

}
