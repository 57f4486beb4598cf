/*
 * Stands in for the client application around the task creation module. One object implements the
 * task, form, user, screen, dispatcher, interaction and window services the module asks for. It
 * registers itself for each of them in a Unity container next to the module's own types, and it
 * records what the module does with them. Work posted to the user interface thread goes into a
 * private queue that runs only when Pump is called, while dispatcher calls and the TaskScheduler
 * run inline. Form loads are tracked by counting form load events against work type changes, which
 * WaitForForm compares.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Comms.Session.States;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Common.UI.DatePicker.Interfaces;
using TalraLio.Client.Forms;
using TalraLio.Client.Forms.DataProviders;
using TalraLio.Client.Forms.Events;
using TalraLio.Client.Forms.DataProviders.Interfaces;
using TalraLio.Client.Forms.Factory;
using TalraLio.Client.Forms.Factory.Interfaces;
using TalraLio.Client.Forms.Helpers.Deadline;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Client.Forms.Updater;
using TalraLio.Client.Infrastructure.Helpers;
using TalraLio.Client.Models.Helpers;
using TalraLio.Common.Presentation;
using TalraLio.Common.Threading;
using TalraLio.Core.Wrappers;
using TalraLio.Module.TaskCreation;
using TalraLio.Module.TaskCreation.Business;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Events;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.Module.TaskCreation.PageControl;
using TalraLio.Module.TaskCreation.Pages.ViewModel;
using TalraLio.Module.TaskCreation.View;
using TalraLio.Module.TaskCreation.ViewModel;
using TalraLio.NetCommon;
using TalraLio.Now.Infrastructure;
using TalraLio.Tests.Modules;
using TalraLio.Tests.AddIns;
using Unity;
using Xunit;
using Unity.Lifetime;
using Point = System.Drawing.Point;
using Task = TalraLio.Client.API.Model.Task;

namespace TalraLio.Tests.TaskCreation
{
    /// <summary>
    /// The client application around TaskCreationModule: the services it hands in, faked, and a
    /// container holding the module's registrations that load under Mono (its views are WPF).
    /// </summary>
    internal class TaskCreationHost : ITaskService, ICompanyService, IFormService, IDataValueService, ICurrentUserManager,
        IClientApplication, IUISettingsHelper, IScreenCalculator, IApplicationWrapper, IApplicationDispatcherWrapper,
        IInteractionRequestService, ITaskWindowView, IDatePicker, IGlobalCloseCommandProxy
    {
        public TaskCreationHost(UserRole role = UserRole.Author)
        {
            // Prism's EventAggregator captures the current SynchronizationContext when it is
            // constructed, so the queue is installed just for that moment. UIThread subscribers
            // are then posted to the queue and run on Pump, and the test thread's own context is
            // restored afterwards.
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(_userInterface);
            Events = new EventAggregator();
            SynchronizationContext.SetSynchronizationContext(previous);
            // Counted on the user interface thread, so a change is counted only once Pump runs;
            // the true argument keeps the lambda subscription strongly referenced.
            Events.GetEvent<WorkTypeChangedEvent>().Subscribe(workType => _workTypeChanges++, ThreadOption.UIThread, true, null);
            // Form loads are published from whichever thread loads the form, so the count is
            // interlocked and paired with the volatile read in FormLoadsEnded.
            Events.GetEvent<FormLoadEvent>().Subscribe(loaded => Interlocked.Increment(ref _formLoads), ThreadOption.PublisherThread, true, null);
            Session.UserInterface = ThreadOption.UIThread;
            Session.Host = this;
            // The constructor's role becomes the role of the session user, under the current
            // user's id.
            Session.SessionInfo.UserInfo = new UserInfo { UserId = CurrentUser.UserGuid, UserRole = role };
            Session.SessionInfo.State = State.Up;
            // The host registers itself for each client service it implements; the inline
            // TaskScheduler makes tasks scheduled on it run synchronously.
            Container.RegisterInstance<ISession>(Session).RegisterInstance<IThreadOptionProvider>(Session)
                .RegisterInstance<IDateTimeWrapper>(Session).RegisterInstance<IEventAggregator>(Events)
                .RegisterInstance<IRegionManager>(new RegionManager(new RegionViewRegistry(type => null)))
                .RegisterInstance<IClientApplication>(this).RegisterInstance<ICurrentUserManager>(this)
                .RegisterInstance<IUISettingsHelper>(this).RegisterInstance<IScreenCalculator>(this)
                .RegisterInstance<IApplicationWrapper>(this).RegisterInstance<IApplicationDispatcherWrapper>(this)
                .RegisterInstance<IInteractionRequestService>(this).RegisterInstance<ITaskWindowView>(this)
                .RegisterInstance<IDatePicker>(this).RegisterInstance<TaskScheduler>(new InlineScheduler())
                .RegisterInstance<IGlobalCloseCommandProxy>(this);
            // As TaskCreationModule.Initialize registers them.
            Container.RegisterType<ITaskViewModelFactory, TaskViewModelFactory>()
                .RegisterType<IDeadlineManagementWorkerFactory, DeadlineManagementWorkerFactory>(Single())
                .RegisterType<ITaskWindowViewModel, TaskWindowViewModel>(Single())
                .RegisterType<IFormPageViewModel, FormPageViewModel>()
                .RegisterType<ITaskDetailsPageViewModel, TaskDetailsPageViewModel>()
                .RegisterType<IOpenTaskPageViewModel, OpenTaskPageViewModel>()
                .RegisterType<IPageControlViewModel, PageControlViewModel>(Single())
                .RegisterType<INowToolbarViewModel, NowToolbarViewModel>()
                .RegisterType<IManageFormTemplatesSettingsNavigationViewModel, ManageFormTemplatesSettingsNavigationViewModel>()
                .RegisterType<IManageFormTemplatesSettingsViewModel, ManageFormTemplatesSettingsViewModel>()
                .RegisterType<INowOptionsPreferencesViewModel, NowOptionsPreferencesViewModel>()
                .RegisterType<ICancellationTokenProvider, CancellationTokenProvider>()
                .RegisterType<IFormDataProvider, FormDataProvider>()
                .RegisterType<IProfilingFieldUpdater, ProfilingFieldUpdater>()
                .RegisterType<IContextFactory, ContextFactory>()
                .RegisterType<IPageFactory, PageFactory>()
                .RegisterType<ITimeZoneWrapper, TimeZoneWrapper>()
                .RegisterType<ITaskHelper, TaskHelper>()
                .RegisterType<IFormFieldFactory, FormFieldFactory>()
                .RegisterType<INotifyUnlockHelper, NotifyUnlockHelper>(Single())
                .RegisterType<INotificationService, NotificationService>(Single())
                .RegisterType<INowTaskNotification, NowTaskNotification>(Single())
                .RegisterType<IFormController, FormController>(Single())
                .RegisterType<IFormTemplateController, FormTemplateController>(Single())
                .RegisterType<INowTaskManager, NowTaskManager>(Single())
                .RegisterType<ITaskWindowsStateHelper, TaskWindowsStateHelper>(Single())
                .RegisterType<IErrorDispatcher, ErrorDispatcher>()
                .RegisterType<IPersistedAuthorDataProvider, PersistedAuthorDataProvider>();
            // Resolving the manager singleton here and registering that instance for
            // INowStandardWindowStateService makes both interfaces return one object.
            Container.RegisterInstance<INowStandardWindowStateService>(Container.Resolve<INowTaskManager>());
        }

        public UnityContainer Container { get; } = new UnityContainer();
        public ClientSession Session { get; } = new ClientSession();
        /// <summary>
        /// Subscribers on the user interface thread are called when Pump runs.
        /// </summary>
        public EventAggregator Events { get; }
        /// <summary>
        /// The task helper reads this; the helper test sets Hub and expects NowPortable as the
        /// source.
        /// </summary>
        public TalraLioApplication Application { get; set; } = TalraLioApplication.Now;
        public User CurrentUser { get; } = new User { UserGuid = Guid.NewGuid(), DisplayName = "Alex Author" };
        /// <summary>
        /// CanUserCreateNowTasks returns this value; a test clears it to withdraw the right.
        /// </summary>
        public bool MayCreateNowTasks { get; set; } = true;

        /// <summary>
        /// The application's close command (the client's global one, here one per host).
        /// </summary>
        public CompositeCommand CloseCommand { get; } = new CompositeCommand();

        /// <summary>
        /// The task service: the options of any author, tasks by id, and what was created, committed
        /// and deleted.
        /// </summary>
        public TaskOptions Options { get; } = new TaskOptions();
        /// <summary>
        /// SynchronousCommit fills this and Delete reads it; an id that is missing makes the
        /// dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public Dictionary<Guid, Task> Tasks { get; } = new Dictionary<Guid, Task>();
        /// <summary>
        /// Holds one entry for each Create call that did not throw.
        /// </summary>
        public List<ITaskParameters> Created { get; } = new List<ITaskParameters>();
        /// <summary>
        /// Holds tasks in the order SynchronousCommit and Commit received them.
        /// </summary>
        public List<Task> Committed { get; } = new List<Task>();
        /// <summary>
        /// When this is set, Create throws it before recording anything.
        /// </summary>
        public Exception Failure { get; set; }
        /// <summary>
        /// Form definitions keyed by form id, filled by AddWorkType.
        /// </summary>
        public Dictionary<Guid, Form> Forms { get; } = new Dictionary<Guid, Form>();
        public Dictionary<Guid, Client.API.Model.Office> Offices { get; } = new Dictionary<Guid, Client.API.Model.Office>();

        /// <summary>
        /// Messages raised through an interaction request, answered with Answer.
        /// </summary>
        public List<INotification> Raised { get; } = new List<INotification>();
        /// <summary>
        /// Every confirmation gets this value as Confirmed before its callback runs.
        /// </summary>
        public bool Answer { get; set; } = true;

        /// <summary>
        /// Raised only by UpdateTasks.
        /// </summary>
        public event TasksUpdatedEventHandler TasksUpdated;

        public T Resolve<T>() => Container.Resolve<T>();

        /// <summary>
        /// A work type of the author's options, with its workflow, priority and a form of two
        /// answers, the first required, the second with a default.
        /// </summary>
        public WorkTypeModel AddWorkType(string name)
        {
            var workflow = new Choice { Name = "Standard" };
            var priority = new Choice { Name = "Normal" };
            var form = new Form { Id = Guid.NewGuid() };
            // The Client control has order 0 and Notes has order 1, so Client is the first answer
            // the tests set or read.
            form.Pages.Add(new FormPage { Sections = { new FormSection { Name = "Matter", ControlContainers = { new FormControlContainer
            {
                Controls =
                {
                    new FormControl { DisplayName = "Client", CustomAttributeName = "Client", Required = true, Visible = true, Type = (int)NetCommon.Forms.ControlType.TextBox },
                    new FormControl { DisplayName = "Notes", CustomAttributeName = "Notes", DefaultValue = "Copies 1", Visible = true, Type = (int)NetCommon.Forms.ControlType.LargeTextBox, Order = 1 }
                }
            } } } } });
            Forms[form.Id] = form;
            // Each call also adds its own workflow and priority, so the options gain one of each
            // per work type; a test reads Priorities[0].
            var workType = new WorkTypeModel { Name = name, FormId = form.Id, WorkflowId = workflow.Id, PriorityId = priority.Id };
            Options.WorkTypes.Add(workType);
            Options.Workflows.Add(workflow);
            Options.Priorities.Add(priority);
            return workType;
        }

        /// <summary>
        /// Runs the user interface thread until the condition holds (for up to ten seconds), while
        /// the module works on the thread pool.
        /// </summary>
        public void WaitFor(Func<bool> condition)
        {
            var deadline = DateTime.Now.AddSeconds(10);
            // Pumps once before the first check and again after each 10 ms sleep, so work that the
            // thread pool posted in the meantime gets run.
            for (Pump(); !condition() && DateTime.Now < deadline; Pump())
            {
                Thread.Sleep(10);
            }

            // The condition is checked again after the loop, so a timeout fails the test instead
            // of returning quietly.
            Assert.True(condition());
        }

        /// <summary>
        /// Runs the user interface thread until the form page shows the form of the work type last
        /// chosen: every load that a work type change started has ended (an author's new task
        /// loads it twice, and the earlier load may still be showing its form).
        /// </summary>
        public void WaitForForm(FormPageViewModel form)
        {
            WaitFor(() => form.ShowForm && form.SectionViewModels != null && FormLoadsEnded);
        }

        /// <summary>
        /// Runs the user interface thread until every load that a work type change started has ended.
        /// </summary>
        public void WaitForFormLoads() => WaitFor(() => FormLoadsEnded);

        /// <summary>
        /// Compares finished form loads with counted work type changes; for example, two changes
        /// with one load published gives 1 against 2, which keeps WaitFor pumping.
        /// </summary>
        private bool FormLoadsEnded => Volatile.Read(ref _formLoads) == _workTypeChanges;

        /// <summary>
        /// The payloads of the event published from now on.
        /// </summary>
        public List<T> Watch<TEvent, T>() where TEvent : PubSubEvent<T>, new()
        {
            // Subscribed with Prism's default publisher-thread option, so payloads are added as
            // they are published, without a Pump. The default weak reference lasts as long as the
            // caller keeps the returned list.
            var received = new List<T>();
            Events.GetEvent<TEvent>().Subscribe(received.Add);
            return received;
        }

        /// <summary>
        /// Returns the same Options object for every author's Now tasks, and null for other task
        /// types.
        /// </summary>
        public TaskOptions GetTaskOptions(TaskType taskType, Guid authorId) => taskType == TaskType.Now ? Options : null;

        public Task Create(TaskType taskType, out TaskOptions taskOptions, ITaskParameters parameters)
        {
            // Throws before recording, so a failed call leaves Created unchanged.
            if (Failure != null) throw Failure;
            Created.Add(parameters);
            taskOptions = Options;
            // Returns a fresh task with a new id, authored by the current user, with a TimeTracker
            // the caller can start.
            return new Task { Id = Guid.NewGuid(), TaskType = (int)taskType, Author = CurrentUser.UserGuid, TimeTracker = new TimeTracker() };
        }

        public Task SynchronousCommit(Task task)
        {
            // Records the instance passed in, then stores and returns a new task with the same id,
            // type and author and its own tracker, so callers continue with a different object.
            Committed.Add(task);
            return Tasks[task.Id] = new Task { Id = task.Id, TaskType = task.TaskType, Author = task.Author, TimeTracker = new TimeTracker() };
        }

        /// <summary>
        /// Returns the stored task for the id; nothing is removed.
        /// </summary>
        public Task Delete(Guid taskId) => Tasks[taskId];
        public void Commit(Task task) => Committed.Add(task);
        /// <summary>
        /// Each call passes a new Guid along with the tasks.
        /// </summary>
        public void UpdateTasks(params Task[] tasks) => TasksUpdated?.Invoke(this, tasks, Guid.NewGuid());
        public Client.API.Model.Office GetOfficeById(Guid officeId) => Offices[officeId];
        /// <summary>
        /// Form definitions are served while the gate is open.
        /// </summary>
        public ManualResetEventSlim FormGate { get; } = new ManualResetEventSlim(true);

        /// <summary>
        /// Waits up to ten seconds for the gate and returns null if it stays closed, so a test can
        /// hold form loads back by resetting FormGate.
        /// </summary>
        public Form GetFormDefinitionById(Guid formId) => FormGate.Wait(10000) ? Forms[formId] : null;
        public Form GetFormDefinitionByInstanceId(Guid formInstanceId) => Forms[formInstanceId];
        /// <summary>
        /// Returns one data value for any source id.
        /// </summary>
        public IEnumerable<DataValue> GetValues(Guid dataSourceId) => new[] { new DataValue { SourceId = dataSourceId, Value = "value" } };
        public bool CanUserCreateNowTasks() => MayCreateNowTasks;

        /// <summary>
        /// Default settings are ignored, and GetUISettingsForWindow returns null for every window.
        /// </summary>
        public void RegisterDefaultSettings(Guid windowId, UISettingDefaultBehaviour defaults)
        {
        }

        public UISettings GetUISettingsForWindow(Guid windowId) => null;
        /// <summary>
        /// Screen geometry is fixed: every window counts as in view, and positions are not
        /// rescaled.
        /// </summary>
        public Point CalculateCentreOfPrimaryScreen(bool scaled) => new Point(960, 540);
        public bool IsWindowInView(Rectangle window) => true;
        public Rectangle GetScreenWorkingArea(Point point) => new Rectangle(0, 0, 1920, 1040);
        public Point ConvertPositionFromStandardDpi(Point point) => point;
        /// <summary>
        /// Every dispatcher call runs its action at once on the calling thread, unlike UIThread
        /// event subscribers, which wait for Pump.
        /// </summary>
        public void TryBeginInvoke(Action action) => action();
        public void Invoke(Action action) => action();
        public void BeginInvoke(Action action) => action();
        public void BeginInvoke(DispatcherPriority priority, Action action) => action();
        public void DelayedExecute(Action action) => action();
        /// <summary>
        /// Notifications and user input requests are only recorded in Raised.
        /// </summary>
        public void RaiseNotificationInteraction(IInteractionRequest request, INotification notification) => Raised.Add(notification);

        /// <summary>
        /// Records the confirmation, answers it with Answer, and calls back at once.
        /// </summary>
        public void RaiseConfirmationInteraction(IInteractionRequest request, IConfirmation confirmation, Action<IConfirmation> callback)
        {
            Raised.Add(confirmation);
            confirmation.Confirmed = Answer;
            callback(confirmation);
        }

        public void RaiseUserInputInteraction(IInteractionRequest request, IUserInputNotification notification) => Raised.Add(notification);

        /// <summary>
        /// The task window, shown or hidden.
        /// </summary>
        public Visibility Visibility { get; set; } = Visibility.Hidden;
        public WindowState WindowState { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool IsLoaded => true;
        /// <summary>
        /// Show and Close only switch Visibility, which the tests read as the window's state.
        /// </summary>
        public void Show() => Visibility = Visibility.Visible;
        public bool Activate() => true;
        public void Close() => Visibility = Visibility.Hidden;
        public double GetMaxHeight() => 1040;
        public DateTime SelectedDateTime { get; set; }
        public bool UserNeedsToSetDate { get; set; }

        /// <summary>
        /// This is the context the EventAggregator captured in the constructor; only Pump runs what
        /// it holds.
        /// </summary>
        private readonly UserInterfaceQueue _userInterface = new UserInterfaceQueue();
        /// <summary>
        /// Changed only by the UIThread WorkTypeChangedEvent subscriber, which runs inside Pump on
        /// the test thread.
        /// </summary>
        private int _workTypeChanges;
        /// <summary>
        /// Incremented with Interlocked from the publishing thread.
        /// </summary>
        private int _formLoads;

        /// <summary>
        /// Runs what was posted to the user interface thread, until nothing is left.
        /// </summary>
        public void Pump() => _userInterface.Pump();

        /// <summary>
        /// Each registration gets its own lifetime manager, which makes that type a container
        /// singleton.
        /// </summary>
        private static ContainerControlledLifetimeManager Single() => new ContainerControlledLifetimeManager();

        /// <summary>
        /// Post queues the callback; Send is not overridden, so the base class runs it
        /// synchronously on the caller.
        /// </summary>
        private class UserInterfaceQueue : SynchronizationContext
        {
            private readonly ConcurrentQueue<Action> _posted = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback callback, object state) => _posted.Enqueue(() => callback(state));

            public void Pump()
            {
                // Dequeues until the queue is empty, so actions posted by a running action also
                // run within the same Pump.
                while (_posted.TryDequeue(out var action))
                {
                    action();
                }
            }
        }

        /// <summary>
        /// Queued tasks run at once on the thread that starts them, so nothing is ever left
        /// scheduled.
        /// </summary>
        private class InlineScheduler : TaskScheduler
        {
            protected override void QueueTask(System.Threading.Tasks.Task task) => TryExecuteTask(task);
            protected override bool TryExecuteTaskInline(System.Threading.Tasks.Task task, bool taskWasPreviouslyQueued) => TryExecuteTask(task);
            protected override IEnumerable<System.Threading.Tasks.Task> GetScheduledTasks() => new System.Threading.Tasks.Task[0];
        }

        /// <summary>
        /// The task's time tracker: when it started and stopped.
        /// </summary>
        public class TimeTracker : Client.API.Model.TimeTracking.ITimeTrackerInternal
        {
            /// <summary>
            /// Started and Stopped keep the times the module sets; the task helper test reads
            /// Started.
            /// </summary>
            public DateTime? Started { get; private set; }
            public DateTime? Stopped { get; private set; }
            public void SetStarted(DateTime started) => Started = started;
            public void SetStopped(DateTime stopped) => Stopped = stopped;
        }
    }
}
