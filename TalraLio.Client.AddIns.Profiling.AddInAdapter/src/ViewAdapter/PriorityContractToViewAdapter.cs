/*
 * Presents a task priority contract as an IPriority view. Unlike the form adapters, it copies
 * nothing. Every property getter forwards to the stored contract on each read, so values always
 * reflect the contract's current state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class PriorityContractToViewAdapter : IPriority
    {
        private readonly IPriorityContract _priority;

        public PriorityContractToViewAdapter(IPriorityContract priority)
        {
            _priority = priority;
        }

        /// <summary>
        /// Each read makes a fresh call on the contract, so reading Id twice makes two calls. The
        /// properties are read-only because IPriority exposes no setters.
        /// </summary>
        public Guid Id { get { return  _priority.Id; } }
        public int Colour { get { return  _priority.Colour; } }
        public string DisplayName { get { return  _priority.DisplayName; } }
        public string Description { get { return  _priority.Description; } }
        public bool IsDefault { get { return  _priority.IsDefault; } }
        public bool IsHighest { get { return  _priority.IsHighest; } }
        public int Order { get { return  _priority.Order; } }
        public int EscalateType { get { return  _priority.EscalateType; } }

    }
}
