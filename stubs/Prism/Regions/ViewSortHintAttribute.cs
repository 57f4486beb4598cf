// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.ViewSortHintAttribute.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Orders the views of a region: views are sorted by their hints as text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ViewSortHintAttribute : Attribute
    {
        public ViewSortHintAttribute(string hint)
        {
            Hint = hint;
        }

        public string Hint { get; }
    }
}
