// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.IRegionViewRegistry.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Keeps, by region name, the view types registered for it and makes their views when the
    /// region is filled.
    /// </summary>
    public interface IRegionViewRegistry
    {
        void RegisterViewWithRegion(string regionName, Type viewType);

        IEnumerable<object> GetContents(string regionName);
    }
}
