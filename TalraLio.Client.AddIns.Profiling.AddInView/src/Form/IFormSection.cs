/*
 * Describes one section of a form page, linked by PageId, holding the control containers that in
 * turn hold its controls.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;
    using System.AddIn.Pipeline;
    using System.Windows;
    using System.Collections.Generic;

    public interface IFormSection
    {
        Guid Id { get; set; }

        Guid PageId { get; set; }

        int Order { get; set; }

        string Name { get; set; }

        short Version { get; set; }

        Boolean Deleted { get; set; }

        IEnumerable<IFormControlContainer> ControlContainers { get; set; }
    }
}
