/*
 * Assembly-level attribute that holds a build number string, which is set in the constructor and
 * can be replaced later through its setter.
 */
using System;

namespace TalraLio.NetCommon {
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
    internal sealed class AssemblyBuildNumberTypeAttribute : Attribute{
        public AssemblyBuildNumberTypeAttribute(string buildNumber) {
            BuildNumber = buildNumber;
        }

        public string BuildNumber { get; set; }
    }
}
