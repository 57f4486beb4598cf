using System;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// Custom attribute to define an assembly's build number according to the naming convention
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]    
    internal sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the build number.
        /// </summary>
        public string BuildNumber { get; set; }
        
        /// <summary>
        /// Initializes a new instance of the AssemblyBuildNumberTypeAttribute class.
        /// </summary>
        /// <param name="buildNumber">The build number.</param>
        public AssemblyBuildNumberTypeAttribute(
            string buildNumber)
        {
            // The value is stored as given, with no check of its format.
            BuildNumber = buildNumber;                      
        }
    }
}
