/*
 * Passes a task status view's identifier, display name and icon path through the status contract.
 * Nothing is copied, so each getter reads the wrapped status at the time of the call, and the
 * contract has no way to change it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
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
