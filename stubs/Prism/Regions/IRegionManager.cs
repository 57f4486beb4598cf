// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.IRegionManager.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The host's named regions; a view type registered with a region is shown there whenever the
    /// region is filled.
    /// </summary>
    public interface IRegionManager
    {
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);

        /// <summary>
        /// Shows in the region the view registered under the source's name.
        /// </summary>
        void RequestNavigate(string regionName, Uri source);
    }
}
