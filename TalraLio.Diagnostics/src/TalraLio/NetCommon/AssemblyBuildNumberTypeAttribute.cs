/*
 * Assembly-level attribute that holds a build number string. The value is set by its constructor
 * and can be read back through BuildNumber.
 */
using System;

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
