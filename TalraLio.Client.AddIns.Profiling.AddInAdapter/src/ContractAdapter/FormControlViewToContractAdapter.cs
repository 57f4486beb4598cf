/*
 * Snapshots a single form control from the add-in view into a contract object. The fifteen values
 * cover identity, container, optional source, parent and filter links, display settings,
 * validation flags and version. All are copied once in the constructor, and the setters let the
 * contract change afterwards without touching the view.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [ExcludeFromCodeCoverage]
    public class FormControlViewToContractAdapter : ContractBase,IFormControlContract
    {

        /// <summary>
        /// The container adapter creates one of these for each entry in its Controls list; a null
        /// control makes the first property read throw.
        /// </summary>
        public FormControlViewToContractAdapter(IFormControl control)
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

        public Guid Id { get; set; }

        public Guid ContainerId { get; set; }

        /// <summary>
        /// Nullable, so a control with no source passes through as null.
        /// </summary>
        public Guid? SourceId { get; set; }

        public Guid? ParentId { get; set; }

        public string DisplayName { get; set; }

        public int Type { get; set; }

        public int Order { get; set; }

        public string DefaultValue { get; set; }

        public bool Required { get; set; }

        public bool Visible { get; set; }

        public string CustomAttributeName { get; set; }

        public bool MRUEnabled { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public Guid? FilterControlId { get; set; }
    }
}
