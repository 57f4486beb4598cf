using System.Collections.Generic;

namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Encapsulates the location profiling field.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class LocationField : ProfilingFieldBase
    {
        /// <summary>
        /// A list of locations to present to the user in this field.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public List<string> Locations;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LocationField()
        {
            // Custom values are allowed by default, so Locations acts as a suggestion list.
            this.DisallowCustomValues = false;
            this.Locations = new List<string>();
        }


        //Overrides

        /// <summary>
        /// 
        /// Gets the ID of the field.
        /// </summary>
        /// <returns></returns>      
        public override string GetID()
        {
            // Fixed ID naming the location field type.
            return "profiling_location";
        }


        /// <summary>
        /// If true, only the values listed in Locations should be allowed.  Default is false.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public bool DisallowCustomValues;
    }
}
