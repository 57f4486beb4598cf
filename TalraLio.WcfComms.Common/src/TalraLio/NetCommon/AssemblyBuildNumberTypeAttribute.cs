namespace TalraLio.NetCommon
{
    using System;

    /// <summary>
    /// This attribute is used to export file build numbers in the assemblies as string
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
    sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyBuildNumberTypeAttribute"/> class.
        /// </summary>
        /// <param name="buildNumber">The build number.</param>
        public AssemblyBuildNumberTypeAttribute(string buildNumber)
        {
            // The build number is kept as given, so null or an empty string is stored unchanged.
            this.BuildNumber = buildNumber;
        }

        /// <summary>
        /// Gets or sets the build number.
        /// </summary>
        /// <value>The build number.</value>
        public string BuildNumber { get; set; }
    }

}
