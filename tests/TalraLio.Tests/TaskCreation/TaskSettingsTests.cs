/*
 * Drives the task-creation module's settings pages through a TaskCreationHost built for a given
 * user role, and checks what each page shows, saves and forgets. The form-template test seeds the
 * static FormTemplateStore and picks an author and then a work type, so the page loads its list.
 * It then checks that a save made while disconnected keeps the window open, and that a save made
 * online asks for confirmation and removes the template. The Now-options test sets rights and user
 * settings before the page reads them on a refresh event, then turns retention off, saves and
 * withdraws a right.
 */
using System;
using System.Linq;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.Commands;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Forms;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.Module.TaskCreation.ViewModel;
using TalraLio.NetCommon;
using Xunit;

namespace TalraLio.Tests.TaskCreation
{
    /// <summary>
    /// The module's pages of the settings window: form templates and the Now options.
    /// </summary>
    public class TaskSettingsTests
    {
        [Fact]
        public void FormTemplatesPageListsAnAuthorsTemplatesAndDeletesTheMarkedOnesOnceConfirmedOnline()
        {
            var host = new TaskCreationHost(UserRole.Secretary);
            var workType = host.AddWorkType("Letter");
            var author = Guid.NewGuid();
            var template = new FormTemplateRef { Id = Guid.NewGuid(), FormTemplateName = "Standard" };
            // FormTemplateStore.Templates is a shared static list, so the seed entry is added
            // under the same lock other users of that list can take.
            lock (FormTemplateStore.Templates)
            {
                FormTemplateStore.Templates.Add(new StoredFormTemplate { Reference = template, AuthorId = author, WorkTypeId = workType.Id, FormId = workType.FormId.Value });
            }

            var page = (ManageFormTemplatesSettingsViewModel)host.Resolve<IManageFormTemplatesSettingsViewModel>();
            var loads = 0;
            // Counts finished searches, so the test can wait for a particular load to complete
            // before its next step.
            page.OnSearchUpdated += (sender, args) => loads++;

            page.AuthorField.SearchItemSelected(new UserSearchFieldOption { Id = author });
            host.WaitFor(() => loads == 1);
            // Single also asserts that the work type list holds exactly the one work type added to
            // the host.
            page.WorkTypeField.SelectedItem = page.WorkTypeField.Items.Single();
            host.WaitFor(() => loads == 2 && page.FormTemplates.Count == 1);
            page.DeleteCommand.Execute(template.Id);
            // The save runs while disconnected, so it fails and keeps the window open.
            // Reconnecting makes the page load again, which brings the marked template back.
            host.Session.Connect(ConnectionStatus.Disconnected);
            var offline = new SaveSettingsEventArgs();
            page.SaveCommand.Execute(offline);
            host.Session.Connect(ConnectionStatus.Up);
            host.WaitFor(() => loads == 3 && page.FormTemplates.Count == 1);
            // The third load restored the template, so it has to be marked for deletion again
            // before the online save.
            page.DeleteCommand.Execute(template.Id);
            page.SaveCommand.Execute(new SaveSettingsEventArgs());

            Assert.True(offline.StopWindowClosure);
            // The template is gone by the end of the test, so the host's handling of this prompt
            // let the deletion go ahead.
            var confirmation = (DetailedConfirmation)host.Raised.Last();
            Assert.Equal(new[] { "Delete form", "Are you sure you want to delete the selected basic forms?" },
                new[] { confirmation.Caption, confirmation.Content });
            Assert.Empty(host.Resolve<IFormTemplateController>().GetFormTemplateInfo(author, workType.Id, workType.FormId.Value));
            // Modified is false only because the online save succeeded and cleared the page's
            // pending changes.
            Assert.False(page.Modified);
        }

        [Fact]
        public void NowOptionsLetASuperSecretaryRetainTheAuthorAndForgetItWhenTurnedOff()
        {
            // Both role flags and both rights are needed for IsPersistAuthorAllowed to read true
            // once the page refreshes.
            var host = new TaskCreationHost(UserRole.Secretary | UserRole.SuperSecretary);
            host.Session.Rights.Add(PelriRo.UserRights.CreateTaskOnBehalfOf);
            host.Session.Rights.Add(PelriRo.UserRights.CreateNowTaskOnBehalfOfAnyAuthor);
            var settings = host.Session.Services.Settings;
            settings[UserSettingKeys.RetainPersistedAuthor] = true;
            // The stored author's content is never checked; the test only looks at whether this
            // key survives the save.
            settings[UserSettingKeys.PersistedAuthorForSecretary] = new UserSearchFieldOption();
            var page = host.Resolve<INowOptionsPreferencesViewModel>();

            // Publishing RefreshSettingsEvent makes the page read the settings and rights, which
            // is why shown is computed only after it.
            host.Events.GetEvent<RefreshSettingsEvent>().Publish(null);
            var shown = page.IsPersistAuthorAllowed && page.IsPersistedAuthorEnabled;
            page.IsPersistedAuthorEnabled = false;
            host.Events.GetEvent<SaveSettingsEvent>().Publish(new SaveSettingsEventArgs());
            host.Session.Rights.Remove(PelriRo.UserRights.CreateTaskOnBehalfOf);
            // ChangeRights makes the page re-evaluate IsPersistAuthorAllowed without another
            // refresh, so it drops to false once a right is gone.
            host.Session.ChangeRights();

            Assert.True(shown);
            Assert.False((bool)settings[UserSettingKeys.RetainPersistedAuthor]);
            Assert.False(settings.ContainsKey(UserSettingKeys.PersistedAuthorForSecretary));
            Assert.False(page.IsPersistAuthorAllowed);
        }
    }
}
