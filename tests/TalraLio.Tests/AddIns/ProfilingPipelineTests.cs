/*
 * Exercises the profiling host end to end against the pipeline deployed beside the test assembly.
 * Each test fills the ClientServices and ClientData fakes and builds a ProfilingAddInHost that
 * gets the same ClientServices for each service parameter. It then activates the single add-in
 * found, passing ClientData, and checks the string GenerateTitle returns along with what the fakes
 * recorded. The settings given to Activate choose what the test add-in does. xUnit builds a new
 * instance, and so new fakes, for each test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using TalraLio.Client.AddIns.Common;
using TalraLio.Client.AddIns.Common.Wrappers;
using TalraLio.Client.AddIns.Profiling.Host;
using TalraLio.Client.AddIns.Profiling.Host.Interfaces;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.NetCommon;
using Unity;
using Xunit;

namespace TalraLio.Tests.AddIns
{
    /// <summary>
    /// Each job runs through the deployed pipeline: host, host view, host-side adapters, contracts,
    /// add-in-side adapters, add-in view and the test add-in.
    /// </summary>
    public class ProfilingPipelineTests
    {
        private readonly ClientServices _services = new ClientServices();
        private readonly ClientData _data = new ClientData();

        /// <summary>
        /// Settings come as key, value pairs. A later duplicate key overwrites an earlier one, and
        /// an odd count indexes past the array on the last key. Assert.Single fails unless the host
        /// found exactly one add-in.
        /// </summary>
        private IProfilingAddIn Activate(params string[] settings)
        {
            for (var i = 0; i < settings.Length; i += 2)
            {
                _data.AddInSettings[settings[i]] = settings[i + 1];
            }
            var host = new ProfilingAddInHost(new AddInStoreWrapper(), _services, _services, _services, _services, _services);
            var addIn = Assert.Single(host.AddIns);
            addIn.Activate(_data);
            return addIn;
        }

        [Fact]
        public void TheClientsHostStartsTheAddInsFromThePipelineFolder()
        {
            // The host is resolved through Unity with only the logger, notification and settings
            // services registered, all backed by the same ClientServices.
            var container = new UnityContainer()
                .RegisterInstance<ILoggerService>(_services)
                .RegisterInstance<INotificationService>(_services)
                .RegisterInstance<IUserSettingsService>(_services);

            var addIn = Assert.Single(container.Resolve<ProfilingAddInHost>().AddIns);

            Assert.Equal(new Guid("5a0c2d54-8d47-4bd6-9df4-2d8b9b4f6c11"), addIn.Id);
            Assert.Equal("Test add-in", addIn.Name);
            // The expected description is built from the thread's current UI culture at run time,
            // so the test holds under whatever culture the runner uses.
            Assert.Equal("Initialised with " + CultureInfo.CurrentUICulture.Name, addIn.Description);
            Assert.Empty(_services.Errors);
            // The add-in's start-up line must reach the fake as a message-only log call, and no
            // error may be recorded.
            Assert.Contains(_services.Log, line => line.Contains("Test profiling add-in"));
        }

        [Fact]
        public void ABrokenPipelineGoesToTheExceptionHandler()
        {
            // The deployed pipeline is copied into a unique temporary folder so it can be broken
            // without touching the deployed one. Substring keeps each path relative to the
            // pipeline root, leading separator included, so the folder layout is kept.
            var root = Path.Combine(Path.GetTempPath(), "profiling-" + Guid.NewGuid());
            foreach (var file in Directory.GetFiles(ClientServices.DeployedPipeline, "*", SearchOption.AllDirectories))
            {
                var copy = root + file.Substring(ClientServices.DeployedPipeline.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // Single requires exactly one file in AddInSideAdapters. Overwriting it with text
            // breaks that segment. The host must then list no add-ins and hand one AddInException,
            // naming the Profiling add-in and the broken file, to the exception handler.
            var adapter = Directory.GetFiles(Path.Combine(root, "AddInSideAdapters")).Single();
            File.WriteAllText(adapter, "not an assembly");
            _services.PipelineRootPath = root;
            try
            {
                var host = new ProfilingAddInHost(new AddInStoreWrapper(), _services, _services, _services, _services, _services);

                Assert.Empty(host.AddIns);
                var error = Assert.IsType<AddInException>(Assert.Single(_services.Errors));
                Assert.Equal("Profiling", error.AddInName);
                Assert.Contains(Path.GetFileName(adapter), error.Message);
            }
            finally
            {
                // The copy is removed even when an assertion above fails.
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void TheAddInGetsTheWholeFormTree()
        {
            var source = Guid.NewGuid();
            var filter = Guid.NewGuid();
            // One item at each level, each with its own version number, so the flattened text
            // shows every level in order: form, title settings, page, section, container, its
            // property and its control.
            var form = new Form { Id = Guid.NewGuid(), InstanceId = Guid.NewGuid(), Version = 3 };
            form.FormTitleSettings.Add(new FormTitleSetting { Prefix = "<", CustomAttribute = "client", Suffix = ">" });
            var container = new FormControlContainer { Type = 2, Version = 6 };
            container.Properties.Add(new ControlContainerProperty { Value = "wide" });
            container.Controls.Add(new FormControl { DisplayName = "Client", Version = 7, SourceId = source, FilterControlId = filter });
            var section = new FormSection { Name = "S", Version = 5 };
            section.ControlContainers.Add(container);
            var page = new FormPage { Name = "P", Version = 4 };
            page.Sections.Add(section);
            form.Pages.Add(page);
            _data.Forms.Add(form);

            // Both the form id and the instance id are passed; the expected report is the same
            // rendering twice, joined by a bar.
            var tree = Activate("scenario", "form", "formId", form.Id.ToString(), "instanceId", form.InstanceId.ToString()).GenerateTitle();

            var expected = "form v3 titles[<client>] page P v4 section S v5 container type2 v6 property wide " +
                           $"control Client v7 source {source} filter {filter}";
            Assert.Equal(expected + " | " + expected, tree);
        }

        [Fact]
        public void TheAddInReadsSearchesChecksAndWritesLookupValues()
        {
            var source = Guid.NewGuid();
            _data.Values.Add(new DataValue { Id = "1", Value = "v1", ParentId = "p", Local = true, SourceId = source, Order = 4 });
            _data.Values.Add(new DataValue { Id = "2", Value = "v2", SourceId = source });

            var report = Activate("scenario", "values", "sourceId", source.ToString()).GenerateTitle();

            // The report lists all values in order, then the paged result. That result holds value
            // 2 alone, because the fake skips the first, with the fake's fixed total of 7. Both
            // validations come out true, and the error is the fake's KeyNotFoundException message
            // for Guid.Empty.
            Assert.Equal($"all=1:v1:p,2:v2: page=2:v2: of 7 valid=True,True error=There is no form {Guid.Empty}.", report);
            // The recorded search means the add-in asked for page size 2, page 3, term s and
            // filter f.
            Assert.Equal("2/3/s/f", _data.LastSearch);
            // The single saved value must carry every field of the first value unchanged, Id
            // through Order.
            var saved = Assert.Single(_data.Saved);
            Assert.Equal(new object[] { "1", "v1", "p", true, source, 4 },
                new object[] { saved.Id, saved.Value, saved.ParentId, saved.Local, saved.SourceId, saved.Order });
        }

        [Fact]
        public void TheAddInEditsTheTask()
        {
            var task = _data.TaskModel;
            task.WorkTypeList.Add(new WorkTypeModel { Name = "Letter" });
            task.WorkTypeList.Add(new WorkTypeModel { Name = "Memo" });
            task.Workflow = new Choice { Name = "Standard" };
            task.Priority = new Choice { Name = "High" };
            task.WorkflowStepState = new Choice { Name = "Typing" };
            var source = Guid.NewGuid();

            // workType names the second entry, Memo, so the task's work type must end up with that
            // item's Id.
            var report = Activate("scenario", "task", "sourceId", source.ToString(), "workType", "Memo").GenerateTitle();

            // The report holds Acme, an empty field, then the names of the workflow, priority and
            // state, and the task's random Status.
            Assert.Equal($"Acme||Standard|High|Typing|{task.Status}", report);
            Assert.Equal(("Edited", true, source, "Acme"), (task.Title, task.AutoGeneratedTitle, task.ProfilingSourceId, task.CustomAttributes["client"]));
            Assert.Equal(task.WorkTypeList[1].Id, task.WorkType.Id);
        }

        /// <summary>
        /// The four cases are: not in progress with the notice shown; not in progress with it
        /// suppressed; and in progress with the change confirmed or refused.
        /// </summary>
        [Theory]
        [InlineData(false, false, false)]
        [InlineData(false, true, false)]
        [InlineData(true, false, true)]
        [InlineData(true, false, false)]
        public void WorkflowAndPriorityChangeAfterTheUserIsToldOrAgrees(bool inProgress, bool doNotShow, bool confirm)
        {
            var task = _data.TaskModel;
            Choice workflow = new Choice { Name = "Old" }, priority = new Choice { Name = "Normal" };
            Choice newWorkflow = new Choice { Name = "New" }, newPriority = new Choice { Name = "Urgent" };
            task.WorkflowList.AddRange(new[] { workflow, newWorkflow });
            task.PriorityList.AddRange(new[] { priority, newPriority });
            (task.Workflow, task.Priority) = (workflow, priority);
            // A non-null workflow step state marks the task as in progress; the confirmation count
            // asserted below depends on it.
            task.WorkflowStepState = inProgress ? new Choice() : null;
            _services.Settings[UserSettingKeys.IWRDoNotShowConfirmation] = doNotShow;
            // The notification handler ticks Do not show again and answers at once. The
            // confirmation handler first checks that the workflow is still the old one while the
            // question is open.
            _services.OnNotification = n =>
            {
                n.DoNotShowAgain = true;
                n.Callback(n);
            };
            _services.OnConfirmation = c =>
            {
                Assert.Same(workflow, task.Workflow);
                c.Confirmed = confirm;
                c.Callback(c);
            };

            var report = Activate("scenario", "workflow", "workflowId", newWorkflow.Id.ToString(), "priorityId", newPriority.Id.ToString()).GenerateTitle();

            // For (true, false, false) nothing changes, one confirmation is recorded, no notice
            // appears and the setting stays false. For (false, false, false) the change goes
            // through and one Please Note notice is shown. Because the handler ticked its box, the
            // setting then ends true.
            var changed = !inProgress || confirm;
            // The add-in reads the task's workflow and priority before and after.
            Assert.Equal(changed ? "Old|Normal>New|Urgent" : "Old|Normal>Old|Normal", report);
            Assert.Equal(changed ? new object[] { newWorkflow, newPriority } : new object[] { workflow, priority }, new object[] { task.Workflow, task.Priority });
            Assert.Equal(inProgress ? 1 : 0, _services.Confirmations.Count);
            var told = !inProgress && !doNotShow;
            Assert.Equal(told ? 1 : 0, _services.Notifications.Count(n => n.ShowDoNotShowAgainCheckBox && n.Title == "Please Note"));
            // The setting ends true when it already was, or when the notice was shown and its box
            // ticked by the handler.
            Assert.Equal(told || doNotShow, (bool)_services.Settings[UserSettingKeys.IWRDoNotShowConfirmation]);
        }

        [Fact]
        public void TheAddInValidatesMakesTheTitleAndStops()
        {
            var form = new Form { Id = Guid.NewGuid() };
            // Title settings are added out of order, and the title follows Order, client then
            // matter, giving Acme - Lease. The client setting has no prefix or suffix, and they
            // add nothing.
            form.FormTitleSettings.Add(new FormTitleSetting { Order = 2, Prefix = " - ", CustomAttribute = "matter", Suffix = "." });
            form.FormTitleSettings.Add(new FormTitleSetting { Order = 1, CustomAttribute = "client" });
            _data.Forms.Add(form);
            var task = _data.TaskModel;
            task.WorkType = new WorkTypeModel { FormId = form.Id };
            task.Title = "Draft";
            task.CustomAttributes["client"] = "Acme";
            task.CustomAttributes["matter"] = "Lease";
            var addIn = Activate();

            Assert.True(addIn.Validate());
            Assert.Equal("Acme - Lease.", addIn.GenerateTitle());
            // After Deactivate the add-in has written its state to the task and refuses Validate
            // with an AddInException. After Close it refuses GenerateTitle as well, with a
            // different message.
            addIn.Deactivate();
            Assert.Equal("deactivated", task.CustomAttributes["state"]);
            var notActive = Assert.Throws<AddInException>(() => addIn.Validate());
            Assert.Equal(("Test add-in", "The add-in is not active."), (notActive.AddInName, notActive.Message));
            addIn.Close();
            Assert.Equal("The add-in is closed.", Assert.Throws<AddInException>(() => addIn.GenerateTitle()).Message);
        }
    }
}
