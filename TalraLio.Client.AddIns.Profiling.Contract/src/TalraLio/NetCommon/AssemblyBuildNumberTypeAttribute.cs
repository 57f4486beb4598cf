/*
 * Assembly-level attribute carrying a build number string; because AllowMultiple is not set, an
 * assembly can apply it at most once.
 */
using System;

namespace TalraLio.NetCommon
{
	[AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
	sealed class AssemblyBuildNumberTypeAttribute : Attribute
	{
		public String BuildNumber { get; set; }

		public AssemblyBuildNumberTypeAttribute
		(
			String buildNumber
		)
		{
			this.BuildNumber = buildNumber;
		}
	}
}
