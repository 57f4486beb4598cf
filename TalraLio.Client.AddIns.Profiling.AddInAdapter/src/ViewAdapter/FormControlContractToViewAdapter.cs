/*
 * Copies a form control contract into an IFormControl view in one pass in the constructor. It
 * covers identity, the container, source, parent and filter links, display name, default value,
 * the required, visible and MRU flags, and version. The nested controls of a container reach the
 * host as instances of this class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class FormControlContractToViewAdapter : IFormControl
    {
        public FormControlContractToViewAdapter(IFormControlContract control)
        {
            // The values are a snapshot. The nullable Guid links stay null when the contract has
            // none, and assigning to any property later changes only this adapter, never the
            // contract.
            Id = control.Id;
            ContainerId = control.ContainerId;
            SourceId = control.SourceId;
            DisplayName = control.DisplayName;
            Type = control.Type;
            Order = control.Order;
            DefaultValue = control.DefaultValue;
            Deleted = control.Deleted;
            Required = control.Required;
            Visible = control.Visible;
            CustomAttributeName = control.CustomAttributeName;
            ParentId = control.ParentId;
            MRUEnabled = control.MRUEnabled;
            FilterControlId = control.FilterControlId;
            Version = control.Version;
        }

        public Guid Id { get; set; }
        public Guid ContainerId { get; set; }
        public Guid? SourceId { get; set; }
        public Guid? ParentId { get; set; }
        public Guid? FilterControlId { get; set; }
        public string DisplayName { get; set; }
        public bool Deleted { get; set; }
        public int Type { get; set; }
        public int Order { get; set; }
        public string DefaultValue { get; set; }
        public bool Required { get; set; }
        public bool Visible { get; set; }
        public string CustomAttributeName { get; set; }
        public bool MRUEnabled { get; set; }
        public short Version { get; set; }
        public IEnumerable<IFormControlProperty> Properties { get; set; }
        public IEnumerable<IDataValue> DataValues { get; set; }
    }
}
