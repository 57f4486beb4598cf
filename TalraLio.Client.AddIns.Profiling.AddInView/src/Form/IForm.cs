/*
 * Describes a form definition as a tree: the form holds title settings and pages, which nest
 * sections, containers and controls.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;
    using System.AddIn.Pipeline;
    using System.Collections.Generic;

    [AddInBase]
    public interface IForm
    {
        Guid Id { get; set; }

        Guid InstanceId { get; set; }

        int Version { get; set; }

        bool Deleted { get; set; }

        IEnumerable<IFormTitleSetting> FormTitleSettings { get; set; }

        IEnumerable<IFormPage> Pages { get; set; }
    }
}
