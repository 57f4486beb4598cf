/*
 * Wraps a ControlContainerProperty as an IControlContainerPropertyView by copying its Id,
 * ContainerId and Value once at construction, so later reassignments on the source property are
 * not seen through the view.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.HostView.Form;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.FormAdapters
{
    [ExcludeFromCodeCoverage]
    public class ControlContainerPropertyViewToViewAdapter : IControlContainerPropertyView
    {
        public ControlContainerPropertyViewToViewAdapter(ControlContainerProperty property)
        {
            Id = property.Id;
            ContainerId = property.ContainerId;
            Value = property.Value;
        }

        public Guid Id { get; private set; }
        public Guid ContainerId { get; private set; }
        public string Value { get; private set; }
    }
}
