/*
 * Exposes a host status (id, display name and icon path) to the add-in side as a status contract,
 * reading each property through to the wrapped status on every access rather than copying it.
 */
using System;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using TalraLio.Client.AddIns.Profiling.HostView.Task;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter
{
    [ExcludeFromCodeCoverage]
    public class StatusViewToContractAdapter : ContractBase, IStatusContract
    {
        private readonly IStatus _status;

        public StatusViewToContractAdapter(IStatus status)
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
