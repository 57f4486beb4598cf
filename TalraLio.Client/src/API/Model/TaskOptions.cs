using System.Collections.Generic;
using TalraLio.Client.Models;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// The work types, workflows and priorities an author may choose from for a task, as the server
    /// sends them.
    /// </summary>
    public class TaskOptions
    {
        public IList<IWorkTypeViewModel> WorkTypes { get; set; } = new List<IWorkTypeViewModel>();

        public IList<IWorkflowViewModel> Workflows { get; set; } = new List<IWorkflowViewModel>();

        public IList<IPriorityViewModel> Priorities { get; set; } = new List<IPriorityViewModel>();
    }
}
