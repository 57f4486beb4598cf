/*
 * Exposes a priority and its identifier to the task views.
 */
using System;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Models
{
    public interface IPriorityViewModel
    {
        Guid Id { get; }

        Priority Priority { get; }
    }
}
