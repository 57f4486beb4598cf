/*
 * Describes one property value attached to a control container, linked back through ContainerId.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;

    public interface IControlContainerProperty
    {
        Guid Id { get; set; }

        Guid ContainerId { get; set; }

        string Value { get; set; }
    }
}
