namespace TalraLio.NetCommon
{
  using System;

  /// <summary>
  /// Defines a <see cref="AssemblyBuildNumberTypeAttribute"/>
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
  internal sealed class AssemblyBuildNumberTypeAttribute : Attribute
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AssemblyBuildNumberTypeAttribute"/> class.
    /// </summary>
    /// <param name="buildNumber">The build number.</param>
    public AssemblyBuildNumberTypeAttribute(string buildNumber)
    {
      // The value is stored as given; null or empty is accepted, and the setter allows it to be
      // changed later.
      BuildNumber = buildNumber;
    }

    /// <summary>
    /// Gets or sets the BuildNumber
    /// </summary>
    public string BuildNumber { get; set; }
  }
}
