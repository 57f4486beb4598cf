// Stands in for Prism 5's Microsoft.Practices.Prism.Modularity.ModuleDependencyAttribute.
using System;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// Names a module that must be initialised before the module this attribute is on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ModuleDependencyAttribute : Attribute
    {
        public ModuleDependencyAttribute(string moduleName)
        {
            ModuleName = moduleName;
        }

        public string ModuleName { get; }
    }
}
