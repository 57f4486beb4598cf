/*
 * Describes one page of a form and the sections on it; like the form, a page carries both an Id
 * and an InstanceId.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;
    using System.Collections.Generic;

    public interface IFormPage
    {
        bool Deleted { get; set; }

        Guid Id { get; set; }

        Guid InstanceId { get; set; }

        string Name { get; set; }

        int Order { get; set; }

        short Version { get; set; }

        IEnumerable<IFormSection> Sections { get; set; }
    }
}
