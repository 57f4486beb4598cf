/*
 * Describes one field on a form, placed in a control container by ContainerId and carrying its own
 * named properties and data values.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;
    using System.Collections.Generic;

    public interface IFormControl
    {
        Guid Id { get; set; }

        Guid ContainerId { get; set; }

        /// <summary>
        /// SourceId, ParentId and FilterControlId are nullable, so callers must check HasValue
        /// before reading them.
        /// </summary>
        Nullable<Guid> SourceId { get; set; }

        Nullable<Guid> ParentId { get; set; }

        string DisplayName { get; set; }

        int Type { get; set; }

        Nullable<Guid> FilterControlId { get; set; }

        int Order { get; set; }

        string DefaultValue { get; set; }

        bool Deleted { get; set; }

        bool Required { get; set; }

        bool Visible { get; set; }

        string CustomAttributeName { get; set; }

        bool MRUEnabled { get; set; }

        short Version { get; set; }

        IEnumerable<IFormControlProperty> Properties { get; set; }

        IEnumerable<IDataValue> DataValues { get; set; }
    }
}
