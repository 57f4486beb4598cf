/*
 * An assembly-level attribute that records a build number string. Because it is internal, only
 * code in this assembly can apply it.
 */
using System;

namespace TalraLio.NetCommon
{
	/// <summary>
	/// <see cref="AssemblyBuildNumberType"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
	internal sealed class AssemblyBuildNumberTypeAttribute : Attribute
	{
		public AssemblyBuildNumberTypeAttribute(string buildNumber)
		{
			BuildNumber = buildNumber;
		}

		/// <summary>
		/// Can be set after construction as well as through the constructor.
		/// </summary>
		public string BuildNumber { get; set; }
	}
}
