using System;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Models
{
    /// <summary>
    /// A priority as a task shows it.
    /// </summary>
    public class PriorityViewModel : IPriorityViewModel
    {
        public PriorityViewModel(Priority priority)
        {
            Priority = priority ?? throw new ArgumentNullException(nameof(priority));
        }

        public Guid Id => Priority.Id;

        public Priority Priority { get; }
    }
}
