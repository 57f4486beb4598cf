// Stand-in for System.AddIn.AddInAttribute (MAF), which Mono lacks.
namespace System.AddIn
{
    /// <summary>
    /// Marks the add-in class that AddInStore finds in an add-in folder.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddInAttribute : Attribute
    {
        public AddInAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
