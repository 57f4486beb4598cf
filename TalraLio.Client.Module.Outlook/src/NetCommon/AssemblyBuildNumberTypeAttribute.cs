using System;

// ReSharper disable once CheckNamespace
namespace TalraLio.NetCommon
{
    /// <summary>
    ///  Responsible for adding build number to Assembly metadata
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
    sealed class AssemblyBuildNumberTypeAttribute : System.Attribute
    {
        /// <summary>
        /// Build Version String
        /// </summary>
        public string BuildNumber { get; set; }

        /// <summary>
        /// AssemblyBuildNumberTypeAttribute
        /// </summary>
        /// <param name="buildNumber">Build Version String</param>
        public AssemblyBuildNumberTypeAttribute(string buildNumber)
        {
            // Kept exactly as given; the string is not parsed, so any format, empty included, is
            // stored.
            BuildNumber = buildNumber;
        }// constructor method
    }//class ends
}// namespace ends
