/*
 * Creates and deletes Now tasks through the session's task service, rethrowing any failure as a
 * NowErrorException. Create stamps the parameters with a source and local opening, creates the
 * task and sets the time tracker's start and stop. It then commits synchronously, sets the start
 * again on the returned task and wraps it in a view model marked new. Delete removes the task,
 * then commits the result.
 */
using System;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Model.TimeTracking;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Models;
using TalraLio.Client.Models.Helpers;
using TalraLio.Core;
using TalraLio.Core.Wrappers;
using TalraLio.Module.TaskCreation.Business;
using TalraLio.NetCommon;
using TalraLio.Now.Infrastructure;

namespace TalraLio.Module.TaskCreation
{
    public class TaskHelper : ITaskHelper
    {
        private readonly ITaskService _taskService;
        private readonly ITaskViewModelFactory _taskViewModelFactory;
        private readonly ILoggerService _logger;
        private readonly TalraLioApplication _source;
        private readonly IDateTimeWrapper _dateTimeWrapper;

        public TaskHelper(ISession session, ITaskViewModelFactory taskViewModelFactory,
            IClientApplication clientApplication, IDateTimeWrapper dateTimeWrapper)
        {
            _taskService = session.GetService<ITaskService>();
            _logger = session.GetService<ILoggerService>();
            _taskViewModelFactory = taskViewModelFactory;
            _dateTimeWrapper = dateTimeWrapper;
            _source = clientApplication.Application;
        }

        public ITaskViewModel Create(ITaskParameters parameters, DateTime? startTime)
        {
            try
            {
                // The source is Now only for the Now application; every other application gets
                // NowPortable.
                parameters.Source = _source == TalraLioApplication.Now ? DictationSource.Now : DictationSource.NowPortable;
                parameters.OpenLocally = true;

                var task = _taskService.Create(TaskType.Now, out var taskOptions, parameters);

                //  commit and update task locally, grab the ID to force save to DB
                var now = _dateTimeWrapper.Now;
                ((ITimeTrackerInternal) task.TimeTracker).SetStarted(startTime ?? now);
                ((ITimeTrackerInternal) task.TimeTracker).SetStopped(startTime ?? now);
                task = _taskService.SynchronousCommit(task);
                ((ITimeTrackerInternal) task.TimeTracker).SetStarted(startTime ?? now);

                var taskFormModel = _taskViewModelFactory.Create(task, taskOptions);
                taskFormModel.IsNew = true;

                return taskFormModel;
            }
            catch (Exception ex)
            {
                // Any failure, including the tracker casts, is rethrown with the
                // NowSearchServiceError code and the original as inner exception.
                throw new NowErrorException(NowError.NowSearchServiceError, ex, "Could not commit and sync task.");
            }
        }

        public void Delete(Guid taskId)
        {
            try
            {
                var task = _taskService.Delete(taskId);
                // The task returned by Delete must be committed for the deletion to be saved.
                _taskService.Commit(task);
            }
            catch (Exception ex)
            {
                throw new NowErrorException(NowError.NowDeleteTaskError, ex, "Could not delete task.");
            }
        }
    }
}
