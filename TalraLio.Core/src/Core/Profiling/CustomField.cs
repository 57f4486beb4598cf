namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Encapsulates a custom profiling field.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class CustomField : ProfilingFieldBase
    {
        /// <summary>
        /// The ID of the field.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string id;
               
        /// <summary>
        /// Constructor.
        /// </summary>
        public CustomField()
            : base()
        {

        }

        /// <summary>
        /// Constructor.  
        /// Sets the ID to the input string.
        /// </summary>
        /// <param name="name"></param>
        public CustomField(string name)
            : this()
        {
            //Set the ID
            this.id = name;
        }

        //Overrides
        public override string GetID()
        {
            // Returns whatever id holds; null when the default constructor was used.
            return this.id;
        }
    }
}
