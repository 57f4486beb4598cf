/*
 * Copies a container property's identifiers and value from the add-in side view into a contract
 * object that can cross the add-in isolation boundary; the values are read once in the
 * constructor, so later changes to the view are not reflected here.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [ExcludeFromCodeCoverage]
    public class ControlContainerPropertyViewToContractAdapter : ContractBase, IControlContainerPropertyContract
    {

        public ControlContainerPropertyViewToContractAdapter(IControlContainerProperty property)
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
