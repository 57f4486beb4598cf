/*
 * Exposes an API priority model through the task view's IPriority interface by forwarding every
 * property read to the wrapped model, which is never copied or modified here.
 */
using System;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.TaskAdapters
{
    public class PriorityViewModelToViewAdapter : IPriority
    {
        private readonly Priority _priority;

        public PriorityViewModelToViewAdapter(Priority priority)
        {
            _priority = priority;
        }

        public Guid Id => _priority.Id;

        public int Colour => _priority.Colour;

        public string DisplayName => _priority.DisplayName;

        public string Description => _priority.Description;

        public bool IsDefault => _priority.IsDefault;

        public bool IsHighest => _priority.IsHighest;

        public int Order => _priority.Order;

        public int EscalateType => _priority.EscalateType;
    }
}
