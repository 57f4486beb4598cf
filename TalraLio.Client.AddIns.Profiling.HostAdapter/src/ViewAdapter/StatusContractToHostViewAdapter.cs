/*
 * Exposes a status contract as a host IStatus, forwarding reads of the id, display name and icon
 * path to the contract each time they are accessed; it takes no ContractHandle.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using TalraLio.Client.AddIns.Profiling.HostView.Task;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class StatusContractToHostViewAdapter : IStatus
    {
        private readonly IStatusContract _status;

        public StatusContractToHostViewAdapter(IStatusContract status)
        {
            _status = status;
        }

        public Guid Id
        {
            get { return _status.Id; }
        }

        public string DisplayName
        {
            get { return _status.DisplayName; }
        }
        public string IconPath
        {
            get { return _status.IconPath; }
        }
    }
}
