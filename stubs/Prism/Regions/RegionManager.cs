// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.RegionManager.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Region manager that keeps view registrations in a region view registry.
    /// </summary>
    public class RegionManager : IRegionManager
    {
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
    }
}
