/*
 * Read-only status with a display name and icon path.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Task
{
    using System;

    public interface IStatus
    {
        Guid Id { get; }

        string DisplayName { get; }

        string IconPath { get; }
    }
}
