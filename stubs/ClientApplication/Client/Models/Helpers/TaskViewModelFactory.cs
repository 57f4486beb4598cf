// Stand-in for the client application's TaskViewModelFactory: makes a task view model over the task
// and its options.
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;

namespace TalraLio.Client.Models.Helpers
{
    public class TaskViewModelFactory : ITaskViewModelFactory
    {
        private readonly ISession _session;

        public TaskViewModelFactory(ISession session)
        {
            _session = session;
        }

        public ITaskViewModel Create(Task task, TaskOptions taskOptions)
        {
            return new TaskViewModel(task, taskOptions ?? new TaskOptions(), _session.GetService<ITaskService>());
        }
    }
}
