/*
 * Exposes a task status model through IStatus by forwarding each property read to the wrapped
 * model; WorkflowStateViewModelToViewAdapter builds one of these for its Status.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.TaskAdapters
{
    [ExcludeFromCodeCoverage]
    public class StatusViewModelToViewAdapter : IStatus
    {
        private readonly Status _status;
        public StatusViewModelToViewAdapter(Status status)
        {
            _status = status;
        }

        public Guid Id => _status.Id;
        public string DisplayName => _status.DisplayName;
        public string IconPath => _status.IconPath;
    }
}
