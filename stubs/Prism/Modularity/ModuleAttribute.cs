// Stands in for Prism 5's Microsoft.Practices.Prism.Modularity.ModuleAttribute.
using System;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// Names a module class; other modules name it in their ModuleDependency attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ModuleAttribute : Attribute
    {
        public string ModuleName { get; set; }
    }
}
