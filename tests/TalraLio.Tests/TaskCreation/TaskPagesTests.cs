/*
 * These tests drive the task window's view models through TaskCreationHost, which resolves them
 * and publishes events. It also collects the notifications raised and the tasks created and
 * committed. Each test builds its own host, but FormTemplateStore.Templates is one static list
 * shared by all tests. The tests therefore lock it while reading or seeding it and pick out
 * templates by the current user's guid. A window is opened by publishing TaskWindowLoadEvent and
 * pumping; NextCommand moves to the form page, and WaitForForm is called before any form field is
 * touched. Values seen midway are kept in locals and asserted at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Forms;
using TalraLio.Client.Forms.Validation;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Events;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.Module.TaskCreation.Models;
using TalraLio.Module.TaskCreation.PageControl;
using TalraLio.Module.TaskCreation.Pages.ViewModel;
using TalraLio.Module.TaskCreation.ViewModel;
using TalraLio.NetCommon;
using TalraLio.Tests.AddIns;
using Xunit;
using Task = TalraLio.Client.API.Model.Task;

namespace TalraLio.Tests.TaskCreation
{
    /// <summary>
    /// The task window's pages: the page control, the task-details page and the window's rules
    /// around them.
    /// </summary>
    public class TaskPagesTests
    {
        [Fact]
        public void PageControlStepsThroughTheDetailsAndFormPagesOfANewTask()
        {
            var host = new TaskCreationHost();
            // Giving the task a work type from the host is what lets the details page lead on to a
            // form page.
            var task = new TaskModel { WorkTypeList = { host.AddWorkType("Letter") } };
            var pages = host.Resolve<IPageControlViewModel>();
            var context = host.Resolve<IContextFactory>().Create(NowTaskAction.Create, true);

            pages.Initialise(context, host.Options);
            host.Pump();
            // The title is read before the task is loaded and asserted later as "Now Task
            // Creation".
            var title = pages.CurrentPageTitle;
            context.Load(task);
            Assert.True(pages.MoveNext());
            var form = Assert.IsType<FormPageViewModel>(pages.CurrentPage);
            host.WaitForForm(form);

            Assert.Equal("Now Task Creation", title);
            // For a new task the form page is the last page, so a further MoveNext returns false.
            Assert.True(pages.AtEnd);
            Assert.False(pages.MoveNext());
            // The page is invalid until the first field of the last section has a value. Setting
            // "Acme" makes the pages both modified and valid.
            Assert.False(pages.AllPagesValid(new ValidationContext(null)));
            form.SectionViewModels.Last().FormFields.First().CurrentValue = "Acme";
            Assert.True(pages.AnyPageModified());
            Assert.True(pages.AllPagesValid(new ValidationContext(null)));
            // Closing clears the current page, and the same page control is then initialised again
            // below.
            pages.Close(false);
            Assert.Null(pages.CurrentPage);

            // An Open context starts on the open-task page, which is also the last page.
            pages.Initialise(host.Resolve<IContextFactory>().Create(NowTaskAction.Open, false), host.Options);
            Assert.IsType<OpenTaskPageViewModel>(pages.CurrentPage);
            Assert.True(pages.AtEnd);
        }

        [Fact]
        public void FormPageSavesTheAnswersAsANamedFormTemplate()
        {
            var host = new TaskCreationHost();
            var workType = host.AddWorkType("Letter");
            var window = host.Resolve<ITaskWindowViewModel>();
            host.Events.GetEvent<TaskWindowLoadEvent>().Publish(new TaskWindowLoadEventArgs(TalraLioApplication.Now, NowTaskAction.Create, null, host.Options));
            host.Pump();
            window.NextCommand.Execute(null);
            var form = (FormPageViewModel)window.PageViewControl.CurrentPage;
            host.WaitForForm(form);
            form.SectionViewModels.Last().FormFields.First().CurrentValue = "Acme";

            // Saving raises one UserInputNotification whose ValidationCallback receives the
            // proposed name and returns whether it was accepted.
            window.SaveFormTemplateCommand.Execute(null);
            var input = (UserInputNotification)host.Raised.Single();
            // Traced: "use blank form" is refused, " Acme letters " is accepted and stored
            // trimmed, and "ACME LETTERS" is then refused as the same name in another case.
            var blank = input.ValidationCallback("use blank form");
            var saved = input.ValidationCallback(" Acme letters ");
            var again = input.ValidationCallback("ACME LETTERS");

            Assert.Equal(new[] { false, true, false }, new[] { blank, saved, again });
            StoredFormTemplate template;
            // The store is shared static state, so it is locked and filtered by author before
            // Single is applied.
            lock (FormTemplateStore.Templates)
            {
                template = FormTemplateStore.Templates.Single(stored => stored.AuthorId == host.CurrentUser.UserGuid);
            }

            Assert.Equal("Acme letters", template.Reference.FormTemplateName);
            Assert.Equal(workType.Id, template.WorkTypeId);
            // The answers are keyed by field name; "Client" holds the value typed into the first
            // field of the last section.
            Assert.Equal("Acme", template.Answers["Client"]);
        }

        [Fact]
        public void LaterWindowsOfferTheAuthorsTemplatesAfterTheBlankFormAndAskOnlyWhatConcernsThem()
        {
            var host = new TaskCreationHost();
            // With EnableEncoreForm the details page offers the author's saved templates after the
            // blank form.
            host.Session.Rights.Add(PelriRo.UserRights.EnableEncoreForm);
            host.AddWorkType("Letter");
            var window = host.Resolve<ITaskWindowViewModel>();
            var asked = new List<string>();
            // Each confirmation is recorded by caption and accepted, and its callback is run so
            // that closing can go ahead.
            host.Resolve<INotificationService>().ConfirmationRequest.Raised += (sender, args) =>
            {
                asked.Add(((DetailedConfirmation)args.Context).Caption);
                ((DetailedConfirmation)args.Context).Confirmed = true;
                args.Callback();
            };
            TaskDetailsPageViewModel NewTask()
            {
                host.Events.GetEvent<TaskWindowLoadEvent>().Publish(new TaskWindowLoadEventArgs(TalraLioApplication.Now, NowTaskAction.Create, null, host.Options));
                host.Pump();
                return (TaskDetailsPageViewModel)window.PageViewControl.CurrentPage;
            }

            FormPageViewModel NextToTheForm()
            {
                window.NextCommand.Execute(null);
                var form = (FormPageViewModel)window.PageViewControl.CurrentPage;
                host.WaitForForm(form);
                return form;
            }

            NewTask();
            NextToTheForm().SectionViewModels.Last().FormFields.First().CurrentValue = "Acme";
            window.SaveFormTemplateCommand.Execute(null);
            ((UserInputNotification)host.Raised.Single()).ValidationCallback("Acme letters");
            window.CloseCommand.Execute(null);
            // The second window is opened and closed between FormGate.Reset and FormGate.Set,
            // without ever waiting for a form.
            host.FormGate.Reset();
            var details = NewTask();
            details.WorkTypeField.SelectedItem = details.WorkTypeField.Items.Single();
            var offered = details.FormTemplateField.Items.Select(template => template.DisplayName).ToArray();
            // Although the author has a saved template, the blank form (FormTemplate.Empty) is
            // what gets selected.
            var chosen = details.FormTemplateField.SelectedItem.FormTemplateRef;
            window.CloseCommand.Execute(null);
            host.FormGate.Set();
            // Raised is cleared so that the last assertion sees only what the third window raises.
            host.Raised.Clear();
            details = NewTask();
            details.WorkTypeField.SelectedItem = details.WorkTypeField.Items.Single();
            var blank = details.FormTemplateField.SelectedItem.FormTemplateRef;
            host.WaitForFormLoads();
            // This is the last field of the blank form as the third window shows it; the assertion
            // expects "Copies 1".
            var notes = NextToTheForm().SectionViewModels.Last().FormFields.Last().CurrentValue;
            window.SaveFormTemplateCommand.Execute(null);

            Assert.Equal(new[] { "Use Blank Form", "Acme letters" }, offered);
            Assert.Same(FormTemplate.Empty, chosen);
            Assert.Same(FormTemplate.Empty, blank);
            Assert.Equal("Copies 1", notes);
            // There were two closes but only one warning: the first window had a typed answer,
            // while the second was closed with its form untouched.
            Assert.Equal(new[] { "Window Close Warning" }, asked);
            Assert.IsType<UserInputNotification>(host.Raised.Single());
        }

        [Fact]
        public void DetailsPageChoosesTheSavedTemplateNameAgainOnlyForTheWorkTypeItWasChosenWith()
        {
            var host = new TaskCreationHost();
            host.Session.Rights.Add(PelriRo.UserRights.EnableEncoreForm);
            var workTypes = new[] { host.AddWorkType("Letter"), host.AddWorkType("Memo") };
            lock (FormTemplateStore.Templates)
            {
                // Each work type gets a template of the same name "Standard" for the current user,
                // so only the work type tells them apart.
                foreach (var workType in workTypes)
                    FormTemplateStore.Templates.Add(new StoredFormTemplate { Reference = new FormTemplateRef { Id = Guid.NewGuid(), FormTemplateName = "Standard" },
                        AuthorId = host.CurrentUser.UserGuid, WorkTypeId = workType.Id, FormId = workType.FormId.Value });
            }

            var window = host.Resolve<ITaskWindowViewModel>();
            host.Events.GetEvent<TaskWindowLoadEvent>().Publish(new TaskWindowLoadEventArgs(TalraLioApplication.Now, NowTaskAction.Create, null, host.Options));
            host.Pump();
            var details = (TaskDetailsPageViewModel)window.PageViewControl.CurrentPage;
            details.WorkTypeField.SelectedItem = details.WorkTypeField.Items.Single(workType => workType.DisplayName == "Letter");
            details.FormTemplateField.SelectedItem = details.FormTemplateField.Items.Single(template => template.DisplayName == "Standard");
            host.WaitForFormLoads();
            window.NextCommand.Execute(null);
            host.WaitForForm((FormPageViewModel)window.PageViewControl.CurrentPage);
            // Going back returns to the same details view model, whose fields are changed next.
            window.BackCommand.Execute(null);
            details.WorkTypeField.SelectedItem = details.WorkTypeField.Items.Single(workType => workType.DisplayName == "Memo");

            // Memo has its own "Standard" template, yet the blank form is selected, because the
            // name was chosen with Letter.
            Assert.Equal("Use Blank Form", details.FormTemplateField.SelectedItem.DisplayName);
        }

        [Fact]
        public void DetailsPageEnablesTheTitleForTheEditRightAndWatchesTheDeadlineFieldsOnce()
        {
            // This test uses the Secretary role together with the ManuallyEditNowTaskTitle right.
            var host = new TaskCreationHost(UserRole.Secretary);
            host.Session.Rights.Add(PelriRo.UserRights.ManuallyEditNowTaskTitle);
            var opened = (TaskDetailsPageViewModel)host.Resolve<ITaskDetailsPageViewModel>();
            var context = host.Resolve<IContextFactory>().Create(NowTaskAction.Open, false);

            opened.Initialise(context, host.Options);
            context.Load(new TaskModel { Title = "Lease", Workflow = new Choice(), Priority = new Choice() }, false);
            // The title field must be enabled and editable once the task has loaded.
            var loaded = opened.TaskTitleField.IsEnabled && !opened.TaskTitleField.IsReadOnly;
            host.Session.ChangeRights();
            var created = (TaskDetailsPageViewModel)host.Resolve<ITaskDetailsPageViewModel>();
            created.Initialise(host.Resolve<IContextFactory>().Create(NowTaskAction.Create, true), host.Options);

            Assert.True(loaded);
            // After ChangeRights the page that was already open keeps its title editable.
            Assert.True(opened.TaskTitleField.IsEnabled && !opened.TaskTitleField.IsReadOnly);
            // Exactly one handler on SizeChanged shows that initialising the created page
            // subscribes to the deadline fields only once.
            Assert.Single(created.DeadlineFields.SizeChanged.GetInvocationList());
        }

        [Fact]
        public void WindowTellsTheUserWhyAPageIsInvalidAndLetsTheAppShutDownWhenClosed()
        {
            var host = new TaskCreationHost(UserRole.Secretary);
            host.Session.Rights.Add(PelriRo.UserRights.OverrideSubmittedBy);
            host.AddWorkType("Letter");
            var window = host.Resolve<ITaskWindowViewModel>();
            var shutdown = new BeginShutdownEventArgs();
            // With no window open, the host's CloseCommand allows a shutdown.
            Assert.True(host.CloseCommand.CanExecute(shutdown));
            host.UpdateTasks(new Task());

            host.Events.GetEvent<TaskWindowLoadEvent>().Publish(new TaskWindowLoadEventArgs(TalraLioApplication.Now, NowTaskAction.Create, null, host.Options));
            // The new task is not created yet: a task list update leaves the open window alone.
            host.UpdateTasks(new Task());
            var details = (TaskDetailsPageViewModel)window.PageViewControl.CurrentPage;
            var submitter = new UserSearchFieldOption { Id = Guid.NewGuid(), DisplayName = "Sam Typist" };
            // The author is set to the current user, and the submitted-by override is set to a
            // different user.
            details.AuthorField.SearchItemSelected(new UserSearchFieldOption { Id = host.CurrentUser.UserGuid, DisplayName = "Alex Author" });
            details.OverrideSubmittedByField.SearchUpdated(details.OverrideSubmittedByField, submitter);
            host.Pump();
            window.NextCommand.Execute(null);
            var form = (FormPageViewModel)window.PageViewControl.CurrentPage;
            host.WaitForForm(form);
            form.SectionViewModels.Last().FormFields.First().CurrentValue = "Acme";
            // The override is cleared and the rights are changed only after the form has been
            // filled in, so the second NextCommand meets a now invalid details page.
            details.OverrideSubmittedByField.Clear();
            host.Session.ChangeRights();
            var raised = host.Resolve<INotificationService>().NotificationRequest;
            DetailedNotification shown = null;
            raised.Raised += (sender, args) => shown = (DetailedNotification)args.Context;
            window.NextCommand.Execute(null);

            // The created task carries the submitter chosen before the clear. The notification
            // names the reason, and no committed task carries the form's Client answer.
            Assert.Equal(submitter.Id, host.Created.Single().SubmittedBy);
            Assert.Equal("Submitted By User No Rights To Task Work Type", shown.Caption);
            Assert.DoesNotContain(host.Committed, task => task.CustomAttributes.ContainsKey("Client"));
        }
    }
}
