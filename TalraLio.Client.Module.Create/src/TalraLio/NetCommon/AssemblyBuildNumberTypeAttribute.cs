/*
 * Assembly-level attribute carrying a build number string, set through its constructor and
 * readable through BuildNumber.
 */
using System;
using System.Reflection;

namespace TalraLio.NetCommon
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
    sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        public string BuildNumber { get; set; }

        public AssemblyBuildNumberTypeAttribute(string buildNumber)
        {
            BuildNumber = buildNumber;
        }
    }
}
