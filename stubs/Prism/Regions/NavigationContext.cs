// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.NavigationContext.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// One navigation request: the address navigated to.
    /// </summary>
    public class NavigationContext
    {
        public NavigationContext(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }
    }
}
