/*
 * Wraps a FormPage as an IFormPageView, copying its scalar fields once and exposing Sections as a
 * deferred projection into FormSectionViewToViewAdapter instances.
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
    public class FormPageViewToViewAdapter : IFormPageView
    {
        public FormPageViewToViewAdapter(FormPage page)
        {
            Id = page.Id;
            InstanceId = page.InstanceId;
            Name = page.Name;
            Order = page.Order;
            Deleted = page.Deleted;
            Version = page.Version;
            // Each enumeration of Sections re-reads page.Sections and builds fresh section
            // adapters, which build their own container adapters, so walking the whole page
            // repeats that work every time.
            Sections = page.Sections.Select(Convert);
        }

        private static IFormSectionView Convert(FormSection section)
        {
            return new FormSectionViewToViewAdapter(section);
        }

        public Guid Id { get; private set; }
        public Guid InstanceId { get; private set; }
        public string Name { get; private set; }
        public int Order { get; private set; }
        public short Version { get; }
        public bool Deleted { get; private set; }
        public IEnumerable<IFormSectionView> Sections { get; private set; }
    }
}
