/*
 * Exposes a host priority to the add-in side as a priority contract. Unlike the form adapters it
 * copies nothing. Each property reads through to the wrapped priority on every access, so the
 * contract reflects the priority's current values.
 */
using System;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using TalraLio.Client.AddIns.Profiling.HostView.Task;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter
{
    [ExcludeFromCodeCoverage]
    public class PriorityViewToContractAdapter : ContractBase, IPriorityContract
    {
        private readonly IPriority _priority;

        /// <summary>
        /// The priority is not checked here; a null one only fails on the first property read.
        /// </summary>
        public PriorityViewToContractAdapter(IPriority priority)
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
