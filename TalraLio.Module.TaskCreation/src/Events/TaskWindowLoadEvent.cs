/*
 * A Prism pub/sub event that opens a task window. Its arguments bundle the calling application,
 * the requested task action, the task view model and the task options. All four are fixed when the
 * arguments are built.
 */
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.API.Model;
using TalraLio.Client.Models;
using TalraLio.Module.TaskCreation.Models;
using TalraLio.NetCommon;
using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Module.TaskCreation.Events
{
    public class TaskWindowLoadEvent : PubSubEvent<TaskWindowLoadEventArgs>
    {
    }

    [ExcludeFromCodeCoverage]
    public class TaskWindowLoadEventArgs
    {
        public TalraLioApplication Source { get; private set; }
        public NowTaskAction Action { get; private set; }
        public ITaskViewModel TaskViewModel { get; private set; }
        public TaskOptions TaskOptions { get; private set; }

        /// <summary>
        /// The values are stored exactly as passed, and nothing is checked for null.
        /// </summary>
        public TaskWindowLoadEventArgs(TalraLioApplication source, NowTaskAction action, ITaskViewModel taskViewModel, TaskOptions taskOptions)
        {
            this.Source = source;
            this.Action = action;
            this.TaskOptions = taskOptions;
            this.TaskViewModel = taskViewModel;
        }
    }
}
