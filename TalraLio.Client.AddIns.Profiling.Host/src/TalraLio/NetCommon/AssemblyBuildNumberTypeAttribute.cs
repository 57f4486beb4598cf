/*
 * Declares an assembly-only attribute holding a build-number string. AllowMultiple keeps its
 * default of false, so each assembly can carry at most one.
 */
using System;
using System.Resources;

namespace TalraLio.NetCommon
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
    internal sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        public string BuildNumber { get; set; }

        public AssemblyBuildNumberTypeAttribute(string buildNumber) : base()
        {
            BuildNumber = buildNumber;
        }

    }
}
