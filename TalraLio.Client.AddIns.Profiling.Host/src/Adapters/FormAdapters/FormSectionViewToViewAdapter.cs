/*
 * Wraps a FormSection as an IFormSectionView, copying its scalar fields at construction and
 * exposing ControlContainers as a deferred projection into container adapters.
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
    public class FormSectionViewToViewAdapter : IFormSectionView
    {
        public FormSectionViewToViewAdapter(FormSection section)
        {
            Id = section.Id;
            PageId = section.PageId;
            Order = section.Order;
            Name = section.Name;
            Deleted = section.Deleted;
            Version = section.Version;
            // Convert is an instance method, so the delegate passed to Select is bound to this
            // adapter, though Convert reads no instance state.
            ControlContainers = section.ControlContainers.Select(Convert);
        }

        public Guid Id { get; private set; }
        public Guid PageId { get; private set; }
        public int Order { get; private set; }
        public string Name { get; private set; }
        public short Version { get; }
        public bool Deleted { get; private set; }
        public IEnumerable<IFormControlContainerView> ControlContainers { get; private set; }

        /// <summary>
        /// Public, unlike the private static Convert helpers of the other adapters, so callers can
        /// wrap a single container without going through a section.
        /// </summary>
        public IFormControlContainerView Convert(FormControlContainer container)
        {
            return new FormControlContainerViewToViewAdapter(container);
        }
    }
}
