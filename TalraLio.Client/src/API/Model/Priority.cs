/*
 * A priority a task can carry in Task.Priority, with flags marking the default and the highest
 * entries.
 */
using System;

namespace TalraLio.Client.API.Model
{
    public class Priority
    {
        public Guid Id { get; set; }

        public int Colour { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public bool IsDefault { get; set; }

        public bool IsHighest { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// An int, not the EscalateType enum that PriorityFormFieldOption uses.
        /// </summary>
        public int EscalateType { get; set; }
    }
}
