/*
 * Marks an assembly with a build number string; AllowMultiple = false lets an assembly carry it
 * only once.
 */
namespace TalraLio.NetCommon
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, Inherited = true, AllowMultiple = false)]
    internal sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        public AssemblyBuildNumberTypeAttribute(string buildNumber)
        {
            BuildNumber = buildNumber;
        }

        public string BuildNumber { get; set; }
    }
}
