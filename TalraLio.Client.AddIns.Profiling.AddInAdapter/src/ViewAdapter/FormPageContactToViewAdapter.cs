/*
 * Wraps a form page contract as an IFormPage view. Identity, name, order, deleted flag and version
 * are copied once. Sections are a deferred projection in which each section contract becomes a
 * FormSectionContractToViewAdapter, which in turn wraps that section's control containers.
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
    public class FormPageContactToViewAdapter : IFormPage
    {
        public FormPageContactToViewAdapter(IFormPageContract page)
        {
            Id = page.Id;
            InstanceId = page.InstanceId;
            Name = page.Name;
            Order = page.Order;
            Deleted = page.Deleted;
            Version = page.Version;
            // Each enumeration of Sections reads page.Sections through the list adapter again and
            // builds new section adapters. No handle is taken on the page contract here.
            Sections = CollectionAdapters.ToIList(page.Sections).Select(Convert);
        }

        private static IFormSection Convert(IFormSectionContract control)
        {
            return new FormSectionContractToViewAdapter(control);
        }

        public Guid Id { get; set; }
        public Guid InstanceId { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public IEnumerable<IFormSection> Sections { get; set; }
        public bool Deleted { get; set; }
        public short Version { get; set; }
    }
}
