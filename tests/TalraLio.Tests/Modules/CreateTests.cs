/*
 * Drives the Create module's toolbar, recorder top bar and preferences view models against a
 * ClientSession that records each document request instead of launching anything. Each test gets a
 * fresh session and Unity container. The constructor registers the types the view models resolve,
 * grants the integration right and makes the user a secretary. Each test then changes the
 * connection, role, rights or settings on the session and checks the request fields or view-model
 * flags that follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Prism.PubSubEvents;
using UserRole = TalraLio.NetCommon.UserRole;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Commands;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Client.Models;
using TalraLio.Client.Module.Create.Helpers;
using TalraLio.Client.Module.Create.Interfaces;
using TalraLio.Client.Module.Create.Model;
using TalraLio.Client.Module.Create.ViewModel;
using TalraLio.NetCommon;
using TalraLio.Produce.Create.API.Document;
using TalraLio.Produce.Create.API.QuickLaunch;
using TalraLio.Tests.AddIns;
using Unity;
using Xunit;

namespace TalraLio.Tests.Modules
{
    /// <summary>
    /// The Create module's view models. CreateModule itself registers its WPF views, so under Mono
    /// the container gets the module's request and helper registrations from here.
    /// </summary>
    public class CreateTests
    {
        private readonly ClientSession _client = new ClientSession();
        private readonly IUnityContainer _container = new UnityContainer();

        public CreateTests()
        {
            // The view models resolve these interfaces when they build a request, a drop-down item
            // or profiling data. Unity cannot build an interface that has no registration, so each
            // one the code asks for must be listed here.
            _container.RegisterType<IDocumentRequest, DocumentRequest>()
                .RegisterType<IAuthorSelectionCriteria, AuthorSelectionCriteria>()
                .RegisterType<ILaunchOptions, LaunchOptions>()
                .RegisterType<IProfilingOptions, ProfilingOptions>()
                .RegisterType<ITemplateSelectionCriteria, TemplateSelectionCriteria>()
                .RegisterType<IDocumentContent, DocumentContent>()
                .RegisterType<IBeginTypingHereContent, BeginTypingHereContent>()
                .RegisterType<IDropDownButtonItem, DropDownButtonItem>()
                .RegisterType<IDropDownLabelItem, DropDownLabelItem>()
                .RegisterType<IHubProfilingHelper, DefaultHubProfilingHelper>();
            // Without this right, the toolbar's IntegrationEnabled and the preferences' Enabled
            // come out false, as the last step of PreferencesKeepTheWizardSettings shows.
            _client.Rights.Add(PelriRo.UserRights.EnableTalraLioCreateIntegration);
            // The role decides which side of the request gets the current user. A secretary fills
            // Typist; an author fills Author.
            _client.SessionInfo.UserInfo = new Client.API.Comms.Session.UserInfo { UserRole = UserRole.Secretary };
        }

        [Fact]
        public void ToolbarLaunchesCreateAndTheQuickLaunchTemplates()
        {
            // The third argument becomes the request's TemplateId. The menu expected below lists
            // Fax before Memo, so the order given here is not kept.
            _client.Global.AddRange(new[] { new QuickLaunchEntry("Memo", "memo.ice", 2), new QuickLaunchEntry("Fax", "fax.ice", 1) });
            _client.Personal.Add(new QuickLaunchEntry("My letter", "letter.ice", 3));
            // An empty value is what the preferences write for an enabled wizard setting. The
            // quick-launch request below comes out with ShowWizard true.
            _client.Services.Settings[UserSettingKeys.ShowWizardFromHubRibbon] = string.Empty;
            var toolbar = new ToolbarCreateViewModel(_client, _client, _client, _container, new UserSettingsHelper(_client));

            // The launcher button comes first, and a label heads each template group. An item is
            // either a button or a label, so the cast takes the text from whichever it is.
            Assert.Equal(new[] { "Launch TalraLio Create", "Global Templates", "Fax", "Memo", "Personal Templates", "My letter" },
                toolbar.DocumentDropDownItems.Select(i => (i as IDropDownButtonItem)?.Text ?? ((IDropDownLabelItem)i).Text));
            // Interaction stays off until a connection status event reports Up.
            Assert.False(toolbar.AllowInteraction);
            _client.Connect(ConnectionStatus.Up);
            Assert.True(toolbar.AllowInteraction && toolbar.IntegrationEnabled);

            // A quick-launch template, by a secretary: the typist is the current user.
            ((IDropDownButtonItem)toolbar.DocumentDropDownItems[3]).Command.Execute(null);
            var request = _client.Requests.Single();
            // The file and template id 2 come from the Memo entry. The template launcher is not
            // shown because a template is already chosen.
            Assert.Equal(("memo.ice", 2, true, false), (request.Template.IceFile, request.Template.TemplateId, request.Launch.ShowWizard, request.Launch.ShowTemplateLauncher));
            // Typist takes the first of the current user's two e-mails plus the user's first and
            // last names. Author stays empty.
            Assert.Equal(("sam@example.org", "Sam", "Typist", ""), (request.Typist.Email, request.Typist.FirstName, request.Typist.LastName, request.Author.Email));
            // The toolbar stays disabled while the task returned by RequestDocument is pending.
            Assert.False(toolbar.AllowInteraction);
            _client.RequestDone.SetResult(true);
            // The toolbar turns back on only after the awaited task completes, so the test polls
            // for up to 5000 ms instead of asserting at once.
            Assert.True(SpinWait.SpinUntil(() => toolbar.AllowInteraction, 5000));

            // The launcher, by an author: the author is the current user.
            _client.SessionInfo.UserInfo.UserRole = UserRole.Author;
            _client.Connect(ConnectionStatus.Up);
            toolbar.LaunchTalraLioCreateCommand.Execute(null);
            request = _client.Requests.Last();
            // With the Author role, the current user's first e-mail fills Author and Typist stays
            // empty, the reverse of the secretary case. RequestSource marks the hub as the origin.
            Assert.Equal(("TalraLioHub", true, "sam@example.org", ""), (request.RequestSource, request.Launch.ShowTemplateLauncher, request.Author.Email, request.Typist.Email));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void NewDocumentIsMadeFromTheCurrentDictation(bool proofing)
        {
            var events = new EventAggregator();
            RecorderContext? context = null;
            // The variable keeps the last RecorderContext published and stays null when none is,
            // which the proofing case expects.
            events.GetEvent<RecorderContextEvent>().Subscribe(args => context = args.RecorderContext);
            var author = new User { UserGuid = Guid.NewGuid(), UserEmails = { "alex@example.org" } };
            // The task's author must be in Users, because GetUser throws ApiException for a guid
            // it does not know.
            _client.Users[author.UserGuid] = author;
            _client.Rights.Add(PelriRo.GroupMembershipRights.Secretaries);
            // ProofText is the proofing view's text as the session reports it. It reaches the
            // request only when the task is in proofing mode.
            _client.ProofText = "Dear Sir";
            var topBar = new RecorderTopBarViewModel(_client, _client, _container, events, _client, new UserSettingsHelper(_client), _client, _client);
            var task = new TaskModel
            {
                WorkType = new WorkTypeModel { Filename = "letter.ice" }, Author = author.UserGuid,
                CustomAttributes = { ["profiling_parentname"] = "Acme", ["profiling_childname"] = "M-7" }
            };
            topBar.CurrentTask = task;
            // The task changes to proofing (or not); the refresh tells the view.
            var raised = new List<string>();
            topBar.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            task.ViewMode = proofing ? ViewMode.Proofing : ViewMode.None;
            topBar.Invalidate();
            Assert.Contains(nameof(topBar.IsProofing), raised);
            Assert.True(topBar.IsActivatable);
            Assert.Equal(proofing, topBar.IsProofing);

            topBar.NewDocumentCommand.Execute(null);

            var request = _client.Requests.Single();
            Assert.Equal(("letter.ice", "alex@example.org", "sam@example.org"), (request.Template.IceFile, request.Author.Email, request.Typist.Email));
            // Without proofing the text is empty rather than null, and in either case it is passed
            // as plain text, never as rich text.
            Assert.Equal(proofing ? "Dear Sir" : "", request.Content.BeginTypingHereContent.Text);
            Assert.False(request.Content.BeginTypingHereContent.ContentIsRichText);
            Assert.Equal(("Acme", "M-7", true), (request.Profiling.Client, request.Profiling.Matter, request.Launch.ShowWizard));
            // A secretary typing without proofing gets the mini recorder.
            Assert.Equal(proofing ? (RecorderContext?)null : RecorderContext.Mini, context);

            // The button waits for the request, or for the Recorder to close.
            Assert.False(topBar.NewDocumentIsEnabled);
            // A closed Recorder turns the button back on even though RequestDone has not
            // completed.
            events.GetEvent<RecorderClosedEvent>().Publish(new RecorderClosedEventArgs());
            Assert.True(topBar.NewDocumentIsEnabled);
        }

        [Fact]
        public void PreferencesKeepTheWizardSettings()
        {
            var events = new EventAggregator();
            var settings = _client.Services.Settings;
            // Any non-empty value here, in this case the key's own name, reads back as false.
            // Saving true writes string.Empty.
            settings[UserSettingKeys.ShowWizardFromDictations] = UserSettingKeys.ShowWizardFromDictations;
            var preferences = new CreatePreferencesViewModel(_client, new UserSettingsHelper(_client), events, new DefaultHubProfilingHelper());

            // Publishing RefreshSettingsEvent makes the view model read the stored settings.
            events.GetEvent<RefreshSettingsEvent>().Publish(null);
            // Dictations reads false because its value is non-empty. Hub ribbon is false because
            // it has no entry. Enabled is true because the right is held. Nothing has been edited
            // yet, so Modified is false.
            Assert.Equal((false, false, true, true, false), (preferences.ShowWizardFromDictations, preferences.ShowWizardFromHubRibbon,
                preferences.Enabled, preferences.ShowWizardFromDictationsPreferenceEnabled, preferences.Modified));

            preferences.ShowWizardFromDictations = true;
            preferences.ShowWizardFromHubRibbon = true;
            Assert.True(preferences.Modified);
            events.GetEvent<SaveSettingsEvent>().Publish(new SaveSettingsEventArgs());
            // Saving writes string.Empty for both enabled settings and clears Modified.
            Assert.Equal((string.Empty, string.Empty, false), (settings[UserSettingKeys.ShowWizardFromDictations],
                settings[UserSettingKeys.ShowWizardFromHubRibbon], preferences.Modified));

            // The integration right is checked again when the connection comes up.
            _client.Rights.Clear();
            _client.Connect(ConnectionStatus.Up);
            Assert.False(preferences.Enabled);
        }
    }
}
