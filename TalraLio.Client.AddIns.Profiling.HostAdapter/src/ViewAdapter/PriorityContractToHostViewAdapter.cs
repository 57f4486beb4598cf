/*
 * Exposes a priority contract as a host-side IPriority by forwarding each property read straight
 * to the wrapped contract, so values are fetched on every access rather than copied. Unlike the
 * form and data value adapters, it takes no ContractHandle.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using TalraLio.Client.AddIns.Profiling.HostView.Task;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class PriorityContractToHostViewAdapter : IPriority
    {
        /// <summary>
        /// Every getter below reads through this reference, which the constructor sets once and
        /// nothing replaces.
        /// </summary>
        private readonly IPriorityContract _priority;

        public PriorityContractToHostViewAdapter(IPriorityContract priority)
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
