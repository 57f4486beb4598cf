using TalraLio.Client.API.Model;

namespace TalraLio.Client.Models.Helpers
{
    /// <summary>
    /// Makes the view model of a task from the task and the options it may take.
    /// </summary>
    public interface ITaskViewModelFactory
    {
        ITaskViewModel Create(Task task, TaskOptions taskOptions);
    }
}
