using System.Collections.Generic;

namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Encapsulates the parent name profiling field.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class ParentNameField : ProfilingFieldBase
    {
        /// <summary>
        /// Collection of parent names to present to the user in this field.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public List<ParentName> ParentNames;
        
        // Constructor
        public ParentNameField() : base()
        {
            // Create data members
            this.ParentNames = new List<ParentName>();

            // Ensure visible
            this.Visible = true;
        }

        // Overrides
        public override string GetID()
        {
            // Fixed ID naming this field type; every ParentNameField shares it.
            return "profiling_parentname";
        }
    }

    /// <summary>
    /// Encapsulates a parent name.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class ParentName
    {
        [System.Runtime.Serialization.DataMember()]
        public string ValueText;

        [System.Runtime.Serialization.DataMember()]
        public List <string> ChildNames;

        // Constructor
        public ParentName()
        {
            this.ChildNames = new List<string>();
        }

        // Overrides
        public override string ToString()
        {
            // Returns ValueText, which can be null.
            return this.ValueText;
        }
    }
}
