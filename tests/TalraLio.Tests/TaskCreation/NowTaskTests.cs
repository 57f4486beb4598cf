/*
 * Drives the task creation module end to end through a TaskCreationHost. Each test resolves view
 * models from the host's container and publishes login and open-task events on its event
 * aggregator. It then calls Pump or WaitFor, so that work posted to the user interface queue has
 * run before anything is checked. Results are read from what the host records: parameters of
 * created tasks, committed tasks, watched event payloads, notices and the window's visibility. The
 * tests cover creating from the toolbar, refusing creation, opening Now tasks in their modes,
 * editing an opened task and completing a triage task.
 */
using System;
using System.Linq;
using System.Windows;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Module.TaskCreation;
using TalraLio.Module.TaskCreation.Events;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.Module.TaskCreation.Models;
using TalraLio.Module.TaskCreation.Pages.ViewModel;
using TalraLio.Module.TaskCreation.ViewModel;
using TalraLio.NetCommon;
using TalraLio.Now.Infrastructure;
using Xunit;
using Task = TalraLio.Client.API.Model.Task;

namespace TalraLio.Tests.TaskCreation
{
    /// <summary>
    /// Creating and opening Now tasks, from the toolbar and the client's events to the task window.
    /// </summary>
    public class NowTaskTests
    {
        [Fact]
        public void ToolbarCreatesATaskThroughTheWindowAndSendsItWithTheFormAnswers()
        {
            // Without a role argument the session's user is an Author.
            var host = new TaskCreationHost();
            // The work type, its workflow and its priority go into the shared options, and the
            // details page is expected to preselect this only work type.
            host.AddWorkType("Letter");
            var window = host.Resolve<ITaskWindowViewModel>();
            var toolbar = host.Resolve<INowToolbarViewModel>();
            // Watch subscribes now, so only loads published from here on are collected; Single
            // below also checks that the command loads the window exactly once.
            var loads = host.Watch<TaskWindowLoadEvent, TaskWindowLoadEventArgs>();
            host.Events.GetEvent<LoggedInEvent>().Publish(new LoggedInEventArgs());

            toolbar.CreateNowTaskCommand.Execute(null);
            // Work the command posted to the user interface thread runs only here, so the window
            // and its page are read after it.
            host.Pump();

            Assert.Equal(NowTaskAction.Create, loads.Single().Action);
            // This is the same instance, because the host's GetTaskOptions hands out its one
            // Options object for Now tasks.
            Assert.Same(host.Options, loads.Single().TaskOptions);
            // The host itself is the registered task window view, and its Show sets this
            // Visibility.
            Assert.Equal(Visibility.Visible, host.Visibility);
            var details = Assert.IsType<TaskDetailsPageViewModel>(window.PageViewControl.CurrentPage);
            Assert.Equal("Letter", details.WorkTypeField.SelectedItem.DisplayName);

            // Leaving the details page creates the task through the host's Create, which records
            // its parameters in Created.
            window.NextCommand.Execute(null);
            host.Pump();

            var parameters = Assert.Single(host.Created);
            Assert.Equal(TalraLio.Core.DictationSource.Now, parameters.Source);
            Assert.True(window.Context.Task.IsNew);
            var form = Assert.IsType<FormPageViewModel>(window.PageViewControl.CurrentPage);
            // The form loads off the user interface thread, and an author's new task loads it
            // twice, so the field is set only once every load has ended.
            host.WaitForForm(form);
            // This field becomes the Client custom attribute, which is the required answer
            // AddWorkType defines.
            form.SectionViewModels.Last().FormFields.First().CurrentValue = "Acme";

            // The second Next, from the form page, sends the task: the committed copy carries the
            // answer and the window view model hides.
            window.NextCommand.Execute(null);
            host.Pump();

            Assert.Equal("Acme", host.Committed.Last().CustomAttributes["Client"]);
            Assert.Equal(Visibility.Hidden, window.Visibility);
        }

        [Fact]
        public void ToolbarRefusesUsersWhoMayNotCreateOfflineOrWithoutTheRight()
        {
            var host = new TaskCreationHost(UserRole.Secretary);
            var toolbar = host.Resolve<INowToolbarViewModel>();
            var created = host.Watch<NewTaskEvent, NewTaskEventArgs>();
            var notices = host.Watch<NotificationEvent, Microsoft.Practices.Prism.Interactivity.InteractionRequest.INotification>();
            host.Events.GetEvent<LoggedInEvent>().Publish(new LoggedInEventArgs());
            host.Pump();

            // While disconnected, the secretary's first attempt is refused and must not publish a
            // NewTaskEvent.
            host.Session.Connect(Client.API.ConnectionStatus.Disconnected);
            toolbar.CreateNowTaskCommand.Execute(null);
            // Disabling the Now task creation feature should turn the command off; CanExecute is
            // read right after, before the rights change below can affect it.
            host.Events.GetEvent<DisableClientFeatureEvent>().Publish(new DisableClientFeatureEventArgs { Features = ClientFeatures.NowTaskCreation });
            host.Pump();
            var disabled = !toolbar.CreateNowTaskCommand.CanExecute(null);
            // Withdrawing the right makes the host's CanUserCreateNowTasks return false, and
            // ChangeRights on the session signals the change before the second attempt.
            host.MayCreateNowTasks = false;
            host.Session.ChangeRights();
            toolbar.CreateNowTaskCommand.Execute(null);

            Assert.Empty(created);
            Assert.True(disabled);
            Assert.False(toolbar.CanCreateNowTask);
            // Exactly these two notices are expected across both refused attempts, in this order.
            Assert.Equal(new[] { "No Author Mode", "Not Authorised" },
                notices.Cast<Client.Common.Infrastructure.Interaction.Models.DetailedNotification>().Select(notice => notice.Caption).ToArray());
            Assert.Equal("Now Error", notices[0].Title);
        }

        [Fact]
        public void OpenTaskEventOpensNowTasksInTheirModeAndRefusesAMismatchedDeadline()
        {
            var host = new TaskCreationHost();
            var workType = host.AddWorkType("Letter");
            host.Resolve<INowTaskManager>();
            host.Events.GetEvent<LoggedInEvent>().Publish(new LoggedInEventArgs());
            var loads = host.Watch<TaskWindowLoadEvent, TaskWindowLoadEventArgs>();
            var notices = host.Watch<NotificationEvent, Microsoft.Practices.Prism.Interactivity.InteractionRequest.INotification>();
            // Builds a minimal Now task by the current user; its Status has no id set, and it has
            // no work type until a test gives it one.
            Task NowTask() => new Task { Id = Guid.NewGuid(), TaskType = (int)TaskType.Now, Status = new Status(), Author = host.CurrentUser.UserGuid };

            // Without a work type the task is expected to open for triage, which is the first
            // load.
            host.Events.GetEvent<OpenTaskEvent>().Publish(new OpenTaskEventArgs { Task = NowTask() });
            var opened = NowTask();
            opened.WorkTypeId = workType.Id;
            // With a work type from the options the task opens normally, which is the second load.
            host.Events.GetEvent<OpenTaskEvent>().Publish(new OpenTaskEventArgs { Task = opened });
            var archived = NowTask();
            // An archived task is expected to load nothing.
            archived.Status.Id = PelriRo.DictationState.Archived;
            host.Events.GetEvent<OpenTaskEvent>().Publish(new OpenTaskEventArgs { Task = archived });
            var missed = NowTask();
            // This deadline's state id matches no status of the task, so it is expected to load
            // nothing either; the two notices below are all the four events raise.
            missed.DeadlineInformation = new[] { new DeadlineInformation { StateId = Guid.NewGuid() } };
            host.Events.GetEvent<OpenTaskEvent>().Publish(new OpenTaskEventArgs { Task = missed });
            host.Pump();
            // The manager is queried through the window-state interface, which the host registered
            // as the same manager singleton.
            var open = host.Resolve<INowStandardWindowStateService>().IsNowTaskOpen(true);

            Assert.Equal(new[] { NowTaskAction.OpenTriage, NowTaskAction.Open }, loads.Select(load => load.Action).ToArray());
            // Every load opens locally and carries the host's one options object.
            Assert.True(loads.All(load => load.TaskViewModel.OpenLocally && load.TaskOptions == host.Options));
            Assert.Equal("Letter", loads[1].TaskViewModel.WorkType.Name);
            Assert.True(open);
            Assert.Equal(new[] { "Deadline State Id Not Available For Task", "Task Manager Old Task Open" },
                notices.Cast<Client.Common.Infrastructure.Interaction.Models.DetailedNotification>().Select(notice => notice.Caption).ToArray());
        }

        [Fact]
        public void OpenedTaskWindowShowsTheTaskAndCommitsAChangedAnswerOrAChosenState()
        {
            var host = new TaskCreationHost();
            // Editing an opened Now task needs this right in the session.
            host.Session.Rights.Add(PelriRo.UserRights.EditExistingNowTask);
            var workType = host.AddWorkType("Letter");
            var window = host.Resolve<ITaskWindowViewModel>();
            host.Resolve<INowTaskManager>();
            host.Events.GetEvent<LoggedInEvent>().Publish(new LoggedInEventArgs());
            var pending = new Status { Id = PelriRo.DictationState.Pending, DisplayName = "Pending" };
            var done = new Status { Id = Guid.NewGuid(), DisplayName = "Done" };
            // The task is filled in so that every details field and the state list have values;
            // its deadline names the current state, unlike the refused task in the test above.
            var task = new Task
            {
                Id = Guid.NewGuid(), TaskType = (int)TaskType.Now, Author = host.CurrentUser.UserGuid, AuthorName = "Alex Author",
                Title = "Lease", WorkTypeId = workType.Id, WorkflowId = workType.WorkflowId.Value, Priority = host.Options.Priorities[0].Priority,
                Status = pending, AvailableStates = { pending, done }, DeadlineInformation = new[] { new DeadlineInformation { StateId = pending.Id } },
                CustomAttributes = { ["Client"] = "Acme" }, TimeTracker = new TaskCreationHost.TimeTracker()
            };
            // Publishes the open event, runs the user interface queue and waits for the loaded
            // form; it is called twice, once for each edit.
            FormPageViewModel Open()
            {
                host.Events.GetEvent<OpenTaskEvent>().Publish(new OpenTaskEventArgs { Task = task });
                host.Pump();
                var form = (FormPageViewModel)Assert.IsType<OpenTaskPageViewModel>(window.PageViewControl.CurrentPage).FormViewModel;
                host.WaitFor(() => form.ShowForm && form.SectionViewModels != null);
                return form;
            }

            // The form has one section, whose Client answer is prefilled from the task's custom
            // attributes.
            var answers = Open().SectionViewModels.Single().FormFields;
            var details = (TaskDetailsPageViewModel)((OpenTaskPageViewModel)window.PageViewControl.CurrentPage).TaskDetailsView;
            // The details page shows the title, the author name in its second field, and the
            // workflow name that AddWorkType set.
            Assert.Equal(new[] { "Lease", "Alex Author", "Standard", "Acme" },
                new[] { details.TaskTitleField.CurrentValue, details.FormFields[1].CurrentValue, details.WorkflowField.SelectedItem.DisplayName, answers[0].CurrentValue });
            // States come from the task's AvailableStates in order, and the current status is
            // preselected.
            Assert.Equal(new[] { "Pending", "Done" }, window.States.Select(state => state.Name));
            Assert.Equal(pending.Id, window.SelectedState.Id);
            answers[0].CurrentValue = "Acme Ltd";
            // Saving commits at once, without a Pump, and hides the window.
            window.SaveAndCloseTaskCommand.Execute(null);
            Assert.Equal("Acme Ltd", host.Committed.Single().CustomAttributes["Client"]);
            Assert.Equal(Visibility.Hidden, window.Visibility);

            Open();
            // Choosing the last state, Done, commits again; it writes the chosen status into the
            // same task object and leaves its title as it was.
            Assert.True(window.ChangeWorkflowState(window.States.Last()));

            Assert.Equal(2, host.Committed.Count);
            Assert.Equal(done, task.Status);
            Assert.Equal("Lease", task.Title);
        }

        [Fact]
        public void TriageTaskGetsAWorkTypeAndItsAnswersAndIsSent()
        {
            // A secretary opens another author's draft task, which has no work type yet.
            var host = new TaskCreationHost(UserRole.Secretary);
            var workType = host.AddWorkType("Letter");
            var window = host.Resolve<ITaskWindowViewModel>();
            host.Resolve<INowTaskManager>();
            host.Events.GetEvent<LoggedInEvent>().Publish(new LoggedInEventArgs());
            var task = new Task { Id = Guid.NewGuid(), TaskType = (int)TaskType.Now, Author = Guid.NewGuid(), AuthorName = "Alex Author",
                Status = new Status { Id = PelriRo.DictationState.Draft }, TimeTracker = new TaskCreationHost.TimeTracker() };

            host.Events.GetEvent<OpenTaskEvent>().Publish(new OpenTaskEventArgs { Task = task });
            host.Pump();
            var details = Assert.IsType<TaskDetailsPageViewModel>(window.PageViewControl.CurrentPage);
            // The work types load asynchronously, so the selection waits for them.
            host.WaitFor(() => details.WorkTypeField.Items?.Any() == true);
            details.WorkTypeField.SelectedItem = details.WorkTypeField.Items.Single();
            // Next is checked only after a work type has been chosen.
            Assert.True(window.NextCommand.CanExecute(null));
            window.NextCommand.Execute(null);
            var form = Assert.IsType<FormPageViewModel>(window.PageViewControl.CurrentPage);
            host.WaitForForm(form);
            form.SectionViewModels.Last().FormFields.First().CurrentValue = "Acme";
            window.NextCommand.Execute(null);

            // The opened task object itself is committed, now holding the chosen work type id and
            // the typed answer.
            Assert.Same(task, host.Committed.Last());
            Assert.Equal(workType.Id, task.WorkTypeId);
            Assert.Equal("Acme", task.CustomAttributes["Client"]);
            Assert.Equal(Visibility.Hidden, window.Visibility);
        }
    }
}
