/*
 * Fakes for the client application around the profiling add-in. ClientServices is at once the
 * notification, settings, logging, exception-handling and application-info service, and records
 * everything that reaches it. ClientData serves forms and lookup values from plain lists and
 * records what is searched or saved. TaskModel records each save or timing call by name. Tests
 * fill these lists before activating the add-in and read them afterwards. The OnNotification and
 * OnConfirmation hooks let a test answer a dialog in the middle of a run, and Choice and
 * WorkTypeModel supply the pickable values a task refers to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using TalraLio.Client.AddIns.Common;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Models;
using TalraLio.Client.Models.Deadline;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Core;
using IProfilingDataProvider = TalraLio.Client.AddIns.Profiling.Host.Interfaces.IProfilingDataProvider;

namespace TalraLio.Tests.AddIns
{
    /// <summary>
    /// The client application's side of the profiling pipeline: its services, the host's settings
    /// and what reaches them.
    /// </summary>
    internal class ClientServices : INotificationService, IUserSettingsService, ILoggerService, IAddInExceptionHandler, IApplicationInfo
    {
        /// <summary>
        /// CodeBase is a file URI, so it goes through Uri to become a local path. The pipeline
        /// folder is looked for beside the test assembly; a test that copies the pipeline elsewhere
        /// points PipelineRootPath at the copy instead.
        /// </summary>
        public static readonly string DeployedPipeline =
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(ClientServices).Assembly.CodeBase).LocalPath), "Pipeline");

        public string PipelineRootPath { get; set; } = DeployedPipeline;
        /// <summary>
        /// A new fr-FR culture is built on every read, whatever the thread's own culture is.
        /// </summary>
        public CultureInfo Culture => new CultureInfo("fr-FR");
        public List<Exception> Errors { get; } = new List<Exception>();
        public List<string> Log { get; } = new List<string>();
        public Dictionary<string, object> Settings { get; } = new Dictionary<string, object>();
        public List<DetailedNotification> Notifications { get; } = new List<DetailedNotification>();
        public List<DetailedConfirmation> Confirmations { get; } = new List<DetailedConfirmation>();
        /// <summary>
        /// The hooks run after the item is recorded. A test sets them to answer a dialog, for
        /// example by setting Confirmed and calling the item's Callback; the default no-op never
        /// calls back.
        /// </summary>
        public Action<DetailedNotification> OnNotification { get; set; } = n => { };
        public Action<DetailedConfirmation> OnConfirmation { get; set; } = c => { };

        /// <summary>
        /// Logger calls are split: the overloads given an exception add it to Errors, and
        /// Error(exception, message) drops the message. Message-only calls, Error(string) included,
        /// go to Log.
        /// </summary>
        public void HandleException(Exception exception) => Errors.Add(exception);
        public void Info(string message) => Log.Add(message);
        public void Error(Exception exception) => Errors.Add(exception);
        public void Error(string message) => Log.Add(message);
        public void Error(Exception exception, string message) => Errors.Add(exception);
        public void Warn(string message) => Log.Add(message);
        public void DeleteLocalSetting(string key) => Settings.Remove(key);
        /// <summary>
        /// No interaction requests are offered, so notifications and confirmations reach the fake
        /// only through the Raise methods below.
        /// </summary>
        public IInteractionRequest NotificationRequest => null;
        public IInteractionRequest ConfirmationRequest => null;
        public IInteractionRequest ConfirmationYesNoRequest => null;
        /// <summary>
        /// Any INotification that is not a DetailedNotification fails the cast with
        /// InvalidCastException.
        /// </summary>
        public void RaiseNotification(INotification notification) => RaiseNotification((DetailedNotification)notification);
        /// <summary>
        /// Yes/no/cancel questions land in Confirmations like ordinary confirmations, so a test
        /// cannot tell the two kinds apart.
        /// </summary>
        public void RaiseYesNoCancel(DetailedConfirmation confirmation) => RaiseConfirmation(confirmation);
        /// <summary>
        /// A missing key gives default(T). A stored value of another type fails the unboxing cast,
        /// so a bool stored under a key must be read back as bool.
        /// </summary>
        public T GetLocalSetting<T>(string key) => Settings.TryGetValue(key, out var value) ? (T)value : default(T);
        public void SetLocalSetting<T>(string key, T value) => Settings[key] = value;

        /// <summary>
        /// The notification is recorded before the hook runs, so it is counted even if the hook
        /// throws.
        /// </summary>
        public void RaiseNotification(DetailedNotification notification)
        {
            Notifications.Add(notification);
            OnNotification(notification);
        }

        public void RaiseConfirmation(DetailedConfirmation confirmation)
        {
            Confirmations.Add(confirmation);
            OnConfirmation(confirmation);
        }
    }

    /// <summary>
    /// The client's data behind one activation: forms, lookup values, settings and the task.
    /// </summary>
    internal class ClientData : IProfilingDataProvider
    {
        public Dictionary<string, string> AddInSettings { get; } = new Dictionary<string, string>();
        public List<Form> Forms { get; } = new List<Form>();
        public List<DataValue> Values { get; } = new List<DataValue>();
        public List<DataValue> Saved { get; } = new List<DataValue>();
        public string LastSearch { get; private set; }
        public TaskModel TaskModel { get; } = new TaskModel();
        public ITaskViewModel Task => TaskModel;

        /// <summary>
        /// An unknown id throws KeyNotFoundException with a fixed message; the values test matches
        /// that message for Guid.Empty.
        /// </summary>
        public Form GetFormDefinition(Guid id) =>
            Forms.FirstOrDefault(f => f.Id == id) ?? throw new KeyNotFoundException($"There is no form {id}.");

        /// <summary>
        /// Single throws when no form, or more than one, has the instance id.
        /// </summary>
        public Form GetFormDefinitionByInstance(Guid id) => Forms.Single(f => f.InstanceId == id);

        public IEnumerable<DataValue> GetDataValues(Guid sourceId) => Values.Where(v => v.SourceId == sourceId);

        /// <summary>
        /// The result ignores the arguments. They are only recorded as
        /// pageSize/pageNumber/term/filter, and the search returns every value but the first, with
        /// TotalCount fixed at 7. With values 1 and 2 and a search of size 2, page 3, term s and
        /// filter f, the result is value 2 alone, of 7, and LastSearch is 2/3/s/f.
        /// </summary>
        public SearchResults<DataValue> GetDataValues(Guid sourceId, SearchCondition searchCondition, string filter)
        {
            LastSearch = $"{searchCondition.PageSize}/{searchCondition.PageNumber}/{searchCondition.SearchTerm}/{filter}";
            return new SearchResults<DataValue> { Results = Values.Skip(1).ToList(), TotalCount = 7 };
        }

        /// <summary>
        /// A missing setting gives null rather than throwing.
        /// </summary>
        public string GetSetting(string key) => AddInSettings.TryGetValue(key, out var value) ? value : null;
        /// <summary>
        /// Saved values are appended in call order and never copied back into Values.
        /// </summary>
        public void SetDataValues(IEnumerable<DataValue> values) => Saved.AddRange(values);
        public bool ValidateValue(Guid sourceId, string value) => Values.Any(v => v.SourceId == sourceId && v.Value == value);
        /// <summary>
        /// A value is valid for a parent only when source, value and ParentId all match; a null
        /// parentValue matches only values whose ParentId is null.
        /// </summary>
        public bool ValidateValueForParent(Guid sourceId, string value, string parentValue) =>
            Values.Any(v => v.SourceId == sourceId && v.Value == value && v.ParentId == parentValue);
    }

    /// <summary>
    /// A task as the client shows it; the calls that save or time it are recorded in Calls.
    /// </summary>
    internal class TaskModel : IDraftTaskViewModel
    {
        public string Title { get; set; }
        public bool AutoGeneratedTitle { get; set; }
        public Guid? ProfilingSourceId { get; set; }
        /// <summary>
        /// Status and Id start as fresh random Guids, so tests read them back instead of assuming a
        /// value.
        /// </summary>
        public Guid Status { get; set; } = Guid.NewGuid();
        public IDictionary<string, string> CustomAttributes { get; } = new Dictionary<string, string>();
        public IWorkTypeViewModel WorkType { get; set; }
        public List<WorkTypeModel> WorkTypeList { get; } = new List<WorkTypeModel>();
        /// <summary>
        /// WorkTypes, Workflows and Priorities hand out the backing lists themselves, so items a
        /// test adds later are still seen through them.
        /// </summary>
        public IEnumerable<IWorkTypeViewModel> WorkTypes => WorkTypeList;
        public IWorkflowViewModel Workflow { get; set; }
        public List<IWorkflowViewModel> WorkflowList { get; } = new List<IWorkflowViewModel>();
        public IEnumerable<IWorkflowViewModel> Workflows => WorkflowList;
        public IPriorityViewModel Priority { get; set; }
        public List<IPriorityViewModel> PriorityList { get; } = new List<IPriorityViewModel>();
        public IEnumerable<IPriorityViewModel> Priorities => PriorityList;
        public IWorkflowStateViewModel WorkflowStepState { get; set; }
        public DictationFileType TaskType { get; set; }
        public ViewMode ViewMode { get; set; }
        public Guid Author { get; set; }
        public TaskCommentViewModelCollection Comments { get; set; }
        public Guid Id { get; set; } = Guid.NewGuid();
        public string AuthorName { get; set; }
        public string AuthorJobTitle { get; set; }
        public string AuthorDepartmentName { get; set; }
        public Guid? OfficeId { get; set; }
        public string FormattedReferenceId { get; set; }
        public Guid? LockedBy { get; set; }
        public Guid? SubmittedBy { get; set; }
        public string SubmittedByName { get; set; }
        public IWorkflowStepViewModel WorkflowStep { get; set; }
        public DateTime? RequiredBy { get; set; }
        public DateTime? PriorityEscalate { get; set; }
        public int SourceTimeZone { get; set; }
        public EscalateIndicator EscalateIndicator { get; set; }
        public TimeSpan? EffortEstimate { get; set; }
        public IDeadlineInformationViewModel DeadlineInformation { get; set; }
        public ObservableCollection<TaskFile> Files { get; } = new ObservableCollection<TaskFile>();
        public bool IsNew { get; set; }
        public bool OpenLocally { get; set; }
        /// <summary>
        /// Method names are kept in the order they ran, repeats included.
        /// </summary>
        public List<string> Calls { get; } = new List<string>();
        public void Update() => Calls.Add(nameof(Update));
        public Exception SaveFailure { get; set; }
        /// <summary>
        /// The call is recorded before SaveFailure is thrown, so a failed save still shows in
        /// Calls.
        /// </summary>
        public void SaveChanges()
        {
            Calls.Add(nameof(SaveChanges));
            if (SaveFailure != null) throw SaveFailure;
        }

        public void SaveAndDelete() => Calls.Add(nameof(SaveAndDelete));
        public void StartTimeCapture() => Calls.Add(nameof(StartTimeCapture));
        public void StopTimeCapture() => Calls.Add(nameof(StopTimeCapture));
        public void Send() => Calls.Add(nameof(Send));
    }

    internal class WorkTypeModel : IWorkTypeViewModel
    {
        /// <summary>
        /// Each work type gets its own random Id; tests compare Ids to tell which item was picked.
        /// </summary>
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public bool Disabled { get; set; }
        public Guid? PriorityId { get; set; }
        public Guid? WorkflowId { get; set; }
        public bool DeadlineManagement { get; set; }
        public int Usage { get; set; }
        public Guid? FormId { get; set; }
        public string Filename { get; set; }
    }

    internal class Choice : IWorkflowViewModel, IPriorityViewModel, IWorkflowStateViewModel
    {
        /// <summary>
        /// Id is fixed when the choice is created and can't be set, so tests pass choice.Id as a
        /// setting to pick it.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();
        public string Caption => Name;
        public string Description => Name;
        public string Name { get; set; }
        public Guid IconId => Guid.Empty;
        public int SortOrder => 0;
        public int Order => 0;
        /// <summary>
        /// Priority and Status build a new object on every read, so two reads are never the same
        /// instance. Priority carries the choice's Id and Name, Status only its Name.
        /// </summary>
        public Priority Priority => new Priority { Id = Id, DisplayName = Name };
        public Status Status => new Status { DisplayName = Name };
    }
}
