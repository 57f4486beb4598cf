using System;
using TalraLio.Client.API.Model;
using TalraLio.NetCommon;
using Task = TalraLio.Client.API.Model.Task;

namespace TalraLio.Client.API.Services.Interfaces
{
    /// <summary>
    /// Creates, commits and deletes tasks; handed in by the client application through the session. A
    /// failed call throws ApiException.
    /// </summary>
    public interface ITaskService
    {
        /// <summary>
        /// Raised when the server sends changed tasks.
        /// </summary>
        event TasksUpdatedEventHandler TasksUpdated;

        TaskOptions GetTaskOptions(TaskType taskType, Guid authorId);

        /// <summary>
        /// A new task of the type, made locally; the options it may take come back in taskOptions.
        /// </summary>
        Task Create(TaskType taskType, out TaskOptions taskOptions, ITaskParameters parameters);

        /// <summary>
        /// Sends the task to the server and returns the task as the server stored it.
        /// </summary>
        Task SynchronousCommit(Task task);

        /// <summary>
        /// Marks the task for deletion; the deletion takes effect when the task is committed.
        /// </summary>
        Task Delete(Guid taskId);

        void Commit(Task task);
    }
}
