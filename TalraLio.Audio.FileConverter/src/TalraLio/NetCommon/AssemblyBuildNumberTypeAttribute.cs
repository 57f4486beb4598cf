/*
 * Assembly-level attribute that holds a build number string, set by its constructor and also
 * publicly settable.
 */
namespace TalraLio.NetCommon
{
    using System;

    /// <summary>
    /// AllowMultiple keeps its default of false, so at most one instance can be applied per
    /// assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
    sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        public AssemblyBuildNumberTypeAttribute(string buildNumber)
        {
            this.BuildNumber = buildNumber;
        }

        public string BuildNumber { get; set; }
    }
}
