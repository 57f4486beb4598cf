/*
 * Assembly-only attribute holding a build number string; AllowMultiple stays false, so one per
 * assembly.
 */
using System;

namespace TalraLio.NetCommon {
  [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
  internal sealed class AssemblyBuildNumberTypeAttribute : Attribute {
    public AssemblyBuildNumberTypeAttribute(string buildNumber) {
      this.BuildNumber = buildNumber;
    }
    public string BuildNumber { get; set; }
  }
}
