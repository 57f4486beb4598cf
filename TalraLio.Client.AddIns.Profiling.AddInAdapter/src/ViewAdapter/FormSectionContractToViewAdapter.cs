/*
 * Wraps a form section contract as an IFormSection view. The scalar fields are copied at
 * construction. Control containers are exposed lazily, and the chain reaches individual controls
 * through FormControlContainterContractToViewAdapter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class FormSectionContractToViewAdapter : IFormSection
    {
        public FormSectionContractToViewAdapter(IFormSectionContract section)
        {
            Id = section.Id;
            PageId = section.PageId;
            Order = section.Order;
            Name = section.Name;
            Version = section.Version;
            Deleted = section.Deleted;
            // This projection is deferred. Each enumeration of ControlContainers converts the
            // contract list again and creates new container adapters, each of which builds its own
            // deferred Controls and Properties.
            ControlContainers = CollectionAdapters.ToIList(section.ControlContainers).Select(Convert);
        }

        private static IFormControlContainer Convert(IFormControlContainerContract control)
        {
            return new FormControlContainterContractToViewAdapter(control);
        }

        public Guid Id { get; set; }
        public Guid PageId { get; set; }
        public int Order { get; set; }
        public string Name { get; set; }
        public short Version { get; set; }
        public bool Deleted { get; set; }
        public IEnumerable<IFormControlContainer> ControlContainers { get; set; }
    }
}
