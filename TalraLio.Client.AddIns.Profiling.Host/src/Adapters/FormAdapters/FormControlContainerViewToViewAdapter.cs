/*
 * Wraps a FormControlContainer as an IFormControlContainerView. Scalar fields are copied at
 * construction, while Controls and Properties become lazy projections that wrap each child in its
 * own adapter. FormSectionViewToViewAdapter builds these containers, so this class sits one level
 * inside the adapter tree built from a Form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.HostView.Form;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.FormAdapters
{
    [ExcludeFromCodeCoverage]
    public class FormControlContainerViewToViewAdapter : IFormControlContainerView
    {
        public FormControlContainerViewToViewAdapter(FormControlContainer control)
        {
            Id = control.Id;
            SectionId = control.SectionId;
            Type = control.Type;
            Deleted = control.Deleted;
            Version = control.Version;
            // Select is deferred, so each enumeration reads the source collection again and
            // creates new adapter objects, and two passes yield different instances. A null
            // collection throws here, not later.
            Controls = control.Controls.Select(Convert);
            Properties = control.Properties.Select(Convert);
        }

        public Guid Id { get; private set; }
        public Guid SectionId { get; private set; }
        public int Type { get; private set; }
        public short Version { get; }
        public bool Deleted { get; private set; }
        public IEnumerable<IFormControlView> Controls { get; private set; }
        public IEnumerable<IControlContainerPropertyView> Properties { get; private set; }

        private static IFormControlView Convert(FormControl control)
        {
            return new FormControlViewToViewAdapter(control);
        }

        private static IControlContainerPropertyView Convert(ControlContainerProperty property)
        {
            return new ControlContainerPropertyViewToViewAdapter(property);
        }
    }
}
