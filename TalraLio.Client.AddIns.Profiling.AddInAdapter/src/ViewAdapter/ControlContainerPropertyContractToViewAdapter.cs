/*
 * Copies a container property contract into a host-side view object. The identifier, the owning
 * container's identifier and the value are read once in the constructor, so later changes on
 * either side are not seen by the other.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class ControlContainerPropertyContractToViewAdapter : IControlContainerProperty
    {
        public ControlContainerPropertyContractToViewAdapter(IControlContainerPropertyContract property)
        {
            Id = property.Id;
            ContainerId = property.ContainerId;
            Value = property.Value;
        }

        public Guid Id { get; set; }
        public Guid ContainerId { get; set; }
        public string Value { get; set; }
    }
}
