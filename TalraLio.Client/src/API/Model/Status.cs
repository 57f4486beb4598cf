/*
 * A task status, used both as Task.Status and in Task.AvailableStates.
 */
using System;

namespace TalraLio.Client.API.Model
{
    public class Status
    {
        public Guid Id { get; set; }

        public string DisplayName { get; set; }

        public string IconPath { get; set; }
    }
}
