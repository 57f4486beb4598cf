/*
 * Tests the task window's contexts, which the module's context factory builds from a NowTaskAction
 * and a flag, and the task helper that creates and deletes tasks; everything is resolved from a
 * TaskCreationHost. The contexts act on a TaskModel whose Calls list the tests compare with the
 * expected order of task operations.
 */
using System;
using System.Linq;
using TalraLio.Client.API.Model;
using TalraLio.Module.TaskCreation;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Models;
using TalraLio.NetCommon;
using TalraLio.Tests.AddIns;
using Xunit;

namespace TalraLio.Tests.TaskCreation
{
    /// <summary>
    /// The task window's context and its modes, and the task helper that creates and deletes tasks on
    /// the server.
    /// </summary>
    public class TaskContextTests
    {
        [Fact]
        public void CreateContextStepsSendsAndDiscardsTheNewTask()
        {
            var context = new TaskCreationHost().Resolve<IContextFactory>().Create(NowTaskAction.Create, true);
            var task = new TaskModel();
            var added = new TaskFile { Action = TaskFileAction.CREATED };
            var removed = new TaskFile { Action = TaskFileAction.DELETED };
            var submitter = Guid.NewGuid();

            Assert.True(context.Active);
            context.Load(task);
            task.Files.Add(added);
            task.Files.Add(removed);
            // Copies the submitter into the task and moves to page 1; the null call after it
            // throws and leaves the page at 1.
            context.OnNextPage(new TaskParameters { SubmittedBy = submitter });
            Assert.Throws<ArgumentNullException>(() => context.OnNextPage(null));
            context.Send();
            context.Close(true);

            Assert.Equal(submitter, task.SubmittedBy);
            Assert.Equal(1, context.Page);
            // After sending and closing, the file marked CREATED is gone and the DELETED one
            // remains, reset to UNCHANGED.
            Assert.Equal(new[] { removed }, task.Files);
            Assert.Equal(TaskFileAction.UNCHANGED, removed.Action);
            Assert.Equal(new[] { "StartTimeCapture", "Send", "StopTimeCapture", "SaveAndDelete" }, task.Calls);
        }

        [Fact]
        public void OpenContextSavesTheTaskAndReportsAFailedSave()
        {
            var factory = new TaskCreationHost().Resolve<IContextFactory>();
            var context = factory.Create(NowTaskAction.Open, false);
            var task = new TaskModel { Title = "Lease" };

            context.Load(task, false);
            // In Open mode only two SaveChanges calls are expected across Send, Save and the
            // failing Save.
            context.Send();
            context.Save();
            task.SaveFailure = new InvalidOperationException("offline");
            var failure = Assert.ThrowsAny<Exception>(() => context.Save());

            Assert.Equal(new[] { "SaveChanges", "SaveChanges" }, task.Calls);
            // A failed save is wrapped in an exception naming the task title, with the original
            // exception as its inner exception.
            Assert.Equal("Failed to save changes to Task - Lease", failure.Message);
            Assert.Same(task.SaveFailure, failure.InnerException);
            Assert.True(factory.Create(NowTaskAction.OpenTriage, false).Mode.RequiresTriage);
        }

        [Fact]
        public void TaskHelperCreatesTheTaskOnTheServerAndDeletesIt()
        {
            // The Hub application makes the helper mark created tasks as NowPortable.
            var host = new TaskCreationHost { Application = TalraLioApplication.Hub };
            var helper = host.Resolve<ITaskHelper>();
            var opened = new DateTime(2026, 12, 14, 9, 30, 0);

            var task = helper.Create(new TaskParameters(), opened);
            helper.Delete(task.Id);
            host.Failure = new InvalidOperationException("refused");
            // The host's Create now throws before recording, so Created still holds only the first
            // call; the helper passes the failure on as the inner exception.
            var failure = Assert.ThrowsAny<Exception>(() => helper.Create(new TaskParameters(), null));

            var parameters = host.Created.Single();
            Assert.Equal(TalraLio.Core.DictationSource.NowPortable, parameters.Source);
            Assert.True(parameters.OpenLocally && task.IsNew);
            // The open time given to Create reaches the tracker of the task that SynchronousCommit
            // stored, and Delete commits that same stored task.
            Assert.Equal(opened, ((TaskCreationHost.TimeTracker)host.Tasks[task.Id].TimeTracker).Started);
            Assert.Same(host.Tasks[task.Id], host.Committed.Last());
            Assert.Same(host.Failure, failure.InnerException);
        }
    }
}
