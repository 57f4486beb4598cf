/*
 * Describes a container inside a form section, linked by SectionId, grouping controls and holding
 * its own property values.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;
    using System.Collections.Generic;

    public interface IFormControlContainer
    {
        Guid Id { get; set; }

        Guid SectionId { get; set; }

        int Type { get; set; }

        short Version { get; set; }

        bool Deleted { get; set; }

        IEnumerable<IFormControl> Controls { get; set; }

        IEnumerable<IControlContainerProperty> Properties { get; set; }
    }
}
