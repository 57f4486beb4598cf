/*
 * Wraps a FormControl as an IFormControlView by copying each of its fifteen fields at
 * construction. It has no child collections, so it is the leaf of the adapter tree built from a
 * Form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.HostView.Form;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.FormAdapters
{
    [ExcludeFromCodeCoverage]
    public class FormControlViewToViewAdapter : IFormControlView
    {
        public FormControlViewToViewAdapter(FormControl control)
        {
            Id = control.Id;
            ContainerId = control.ContainerId;
            SourceId = control.SourceId;
            DisplayName = control.DisplayName;
            Type = control.Type;
            Order = control.Order;
            DefaultValue = control.DefaultValue;
            Required = control.Required;
            Visible = control.Visible;
            CustomAttributeName = control.CustomAttributeName;
            ParentId = control.ParentId;
            MRUEnabled = control.MRUEnabled;
            Deleted = control.Deleted;
            Version = control.Version;
            FilterControlId = control.FilterControlId;
        }

        public Guid Id { get; private set; }
        public Guid ContainerId { get; private set; }
        /// <summary>
        /// SourceId, ParentId and FilterControlId are nullable and copied as they are, so a control
        /// without a source, parent or filter keeps null here rather than Guid.Empty.
        /// </summary>
        public Guid? SourceId { get; private set; }
        public Guid? ParentId { get; private set; }
        public string DisplayName { get; private set; }
        public int Type { get; private set; }
        public int Order { get; private set; }
        public string DefaultValue { get; private set; }
        public bool Required { get; private set; }
        public bool Visible { get; private set; }
        public string CustomAttributeName { get; private set; }
        /// <summary>
        /// MRUEnabled is the only property here with a public setter, so a caller can change it on
        /// the view without touching the source FormControl.
        /// </summary>
        public bool MRUEnabled { get; set; }
        public short Version { get; }
        public bool Deleted { get; private set; }
        public Guid? FilterControlId { get; }
    }
}
