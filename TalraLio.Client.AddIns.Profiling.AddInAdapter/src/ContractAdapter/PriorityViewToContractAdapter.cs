/*
 * Exposes a task priority view through the priority contract by passing each getter on to the
 * wrapped view. Unlike the form adapters, nothing is copied, so every read reflects the view's
 * current values, and the contract offers no setters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [ExcludeFromCodeCoverage]
    public class PriorityViewToContractAdapter : ContractBase, IPriorityContract
    {
        /// <summary>
        /// Each property dereferences this on every read, so it must not be null.
        /// </summary>
        private readonly IPriority _priority;

        public PriorityViewToContractAdapter(IPriority priority)
        {
            _priority = priority;
        }

        public Guid Id
        {
            get { return _priority.Id; }
        }

        public int Colour
        {
            get { return _priority.Colour; }
        }

        public string DisplayName
        {
            get { return _priority.DisplayName; }
        }

        public string Description
        {
            get { return _priority.Description; }
        }

        public bool IsDefault
        {
            get { return _priority.IsDefault; }
        }

        public bool IsHighest
        {
            get { return _priority.IsHighest; }
        }

        public int Order
        {
            get { return _priority.Order; }
        }

        public int EscalateType
        {
            get { return _priority.EscalateType; }
        }
    }
}
