using System;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// Generates an attribute that specifies the build number used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
    internal sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the build number.
        /// </summary>
        public string BuildNumber { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyBuildNumberTypeAttribute"/> class.
        /// </summary>
        /// <param name="buildNumber">The build number.</param>
        public AssemblyBuildNumberTypeAttribute(string buildNumber)
        {
            // No check is made on the value, so null or empty text is stored unchanged.
            this.BuildNumber = buildNumber;
        }
    }
}
