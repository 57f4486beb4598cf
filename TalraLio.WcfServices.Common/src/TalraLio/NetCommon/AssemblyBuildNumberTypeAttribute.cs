using System;

namespace TalraLio.NetCommon
{
	/// <summary>
	/// Custom assembly attribute to denote the build type e.g. Release, Beta, RC1
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
	internal sealed class AssemblyBuildNumberTypeAttribute : Attribute
	{
		/// <summary>
		/// Gets or sets the type of the build.
		/// </summary>
		/// <value>The type of the build.</value>
		public string BuildNumber { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyBuildNumberTypeAttribute"/> class.
		/// </summary>
		/// <param name="buildNumber">The build number.</param>
		public AssemblyBuildNumberTypeAttribute(string buildNumber)
		{
			// The text is stored as given and never checked, so labels such as Beta or RC1 are
			// kept verbatim.
			BuildNumber = buildNumber;
		}
	}
}
