using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Abstract base class for profiling fields.
    /// </summary>
    [Serializable]
    public abstract class ProfilingFieldBase : IProfilingField
    {
        /// <summary>
        /// The label text for the field
        /// </summary>
        [DataMember()]
        public string LabelText;

        /// <summary>
        /// Is the field visible
        /// </summary>
        [DataMember()]
        public bool Visible;

        /// <summary>
        /// Does the contents of the field need to be dirty flagged 
        /// </summary>
        [DataMember()]
        public bool Required;      

        /// <summary>
        /// 
        /// Gets the ID of the field.
        /// </summary>
        /// <returns></returns>
        public abstract string GetID();

        // Constructor
        protected ProfilingFieldBase()
        {
            this.Visible = true;
            this.Required = false;
        }

        /// <summary>
        /// Represents where this field should appear in the session title.  If this is set to null or less than zero,
        /// the field doesn't appear in the title.
        /// </summary>
        [DataMember()]
        public int? PositionInTitle;
    }
}
