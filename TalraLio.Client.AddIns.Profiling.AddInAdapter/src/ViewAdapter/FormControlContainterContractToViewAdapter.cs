/*
 * Wraps a control container contract as an IFormControlContainer view. Scalar fields are copied at
 * construction, and controls and properties are exposed as deferred projections. The compiler
 * picks which Convert overload runs for each list by the contract element type.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class FormControlContainterContractToViewAdapter : IFormControlContainer
    {
        public FormControlContainterContractToViewAdapter(IFormControlContainerContract control)
        {
            Id = control.Id;
            SectionId = control.SectionId;
            Type = control.Type;
            Deleted = control.Deleted;
            Version = control.Version;
            // Each enumeration of Controls or Properties reads the captured lists again and
            // creates fresh adapters. Unlike FormContractToViewAdapter, this class takes no
            // ContractHandle on the container contract.
            Controls = CollectionAdapters.ToIList(control.Controls).Select(Convert);
            Properties = CollectionAdapters.ToIList(control.Properties).Select(Convert);
        }

        private static IFormControl Convert(IFormControlContract control)
        {
            return new FormControlContractToViewAdapter(control);
        }

        private static IControlContainerProperty Convert(IControlContainerPropertyContract control)
        {
            return new ControlContainerPropertyContractToViewAdapter(control);
        }

        public Guid Id { get; set; }
        public Guid SectionId { get; set; }
        public int Type { get; set; }
        public short Version { get; set; }
        public bool Deleted { get; set; }
        public IEnumerable<IFormControl> Controls { get; set; }
        public IEnumerable<IControlContainerProperty> Properties { get; set; }
    }
}
