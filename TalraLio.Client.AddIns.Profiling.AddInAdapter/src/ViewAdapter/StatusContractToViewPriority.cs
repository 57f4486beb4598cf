/*
 * Presents a task status contract as an IStatus view. Identifier, display name and icon path are
 * read from the stored contract on every access. No value is cached.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class StatusContractToViewPriority : IStatus
    {
        private readonly IStatusContract _status;

        public StatusContractToViewPriority(IStatusContract status)
        {
            _status = status;
        }

        public Guid Id { get { return  _status.Id; } }
        public string DisplayName { get { return  _status.DisplayName; } }
        public string IconPath { get { return  _status.IconPath; } }
    }
}
