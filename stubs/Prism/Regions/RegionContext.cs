// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.RegionContext.
using System.Runtime.CompilerServices;
using System.Windows;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The context a region shares with the views in it (such as the selected task): the host sets
    /// the value, the views read it and follow its changes.
    /// </summary>
    public static class RegionContext
    {
        private static readonly ConditionalWeakTable<DependencyObject, ObservableObject<object>> Contexts =
            new ConditionalWeakTable<DependencyObject, ObservableObject<object>>();

        public static ObservableObject<object> GetObservableContext(DependencyObject view)
        {
            return Contexts.GetValue(view, _ => new ObservableObject<object>());
        }
    }
}
