// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.RegionManager.
using System;
using System.Windows;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Region manager that keeps view registrations in a region view registry.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// The region manager of a view and the views below it.
        /// </summary>
        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager));

        private readonly IRegionViewRegistry _regionViewRegistry;

        public RegionManager(IRegionViewRegistry regionViewRegistry)
        {
            _regionViewRegistry = regionViewRegistry ?? throw new ArgumentNullException(nameof(regionViewRegistry));
        }

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            _regionViewRegistry.RegisterViewWithRegion(regionName, viewType);
            return this;
        }

        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            target.SetValue(RegionManagerProperty, value);
        }
    }
}
