/*
 * Defines an internal assembly-level attribute that stores a build number string through its
 * constructor.
 */
using System;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// AllowMultiple defaults to false, so an assembly can carry at most one of these attributes.
    /// </summary>
    [AttributeUsage( AttributeTargets.Assembly, Inherited = true)]
    sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        public string BuildNumber { get; set; }

        public AssemblyBuildNumberTypeAttribute(string buildNumber)
        {
            this.BuildNumber = buildNumber;
        }
    }
}
