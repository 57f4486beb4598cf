/*
 * Carries the kind of task to create when creation starts.
 */
using TalraLio.NetCommon;

namespace TalraLio.Client.Infrastructure.Events
{
    public class NewTaskEventArgs
    {
        public TaskType TaskType { get; set; }
    }
}
