using System;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// AllowMultiple is false, so an assembly carries at most one. Being internal, it can be named
    /// only inside this assembly, though reflection can still read it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true, AllowMultiple = false)]
    internal sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the build number.
        /// </summary>
        /// <value>
        /// The build number.
        /// </value>
        public string BuildNumber { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyBuildNumberTypeAttribute" /> class.
        /// </summary>
        /// <param name="buildNumber">The build number.</param>
        public AssemblyBuildNumberTypeAttribute(string buildNumber)
        {
            BuildNumber = buildNumber;
        }
    }
}
