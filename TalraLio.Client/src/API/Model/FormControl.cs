/*
 * One control of a form definition, kept in a FormControlContainer's Controls list and pointing
 * back to that container through ContainerId.
 */
using System;

namespace TalraLio.Client.API.Model
{
    public class FormControl
    {
        public Guid Id { get; set; }

        public Guid ContainerId { get; set; }

        public Guid? SourceId { get; set; }

        /// <summary>
        /// ParentId, like SourceId and FilterControlId, is nullable, so code reading it must handle
        /// null.
        /// </summary>
        public Guid? ParentId { get; set; }

        public Guid? FilterControlId { get; set; }

        public string DisplayName { get; set; }

        public int Type { get; set; }

        public int Order { get; set; }

        public string DefaultValue { get; set; }

        public bool Required { get; set; }

        public bool Visible { get; set; }

        public string CustomAttributeName { get; set; }

        public bool MRUEnabled { get; set; }

        /// <summary>
        /// A short here, while FormRef.Version is an int.
        /// </summary>
        public short Version { get; set; }

        public bool Deleted { get; set; }
    }
}
