// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.RegionViewRegistry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Region view registry that makes each view through the factory it is given (the host's
    /// container), ordered by the views' ViewSortHint (as text; views without one last), then by
    /// registration.
    /// </summary>
    public class RegionViewRegistry : IRegionViewRegistry
    {
        private readonly Func<Type, object> _createView;
        private readonly Dictionary<string, List<Type>> _viewTypes = new Dictionary<string, List<Type>>();

        public RegionViewRegistry(Func<Type, object> createView)
        {
            _createView = createView ?? throw new ArgumentNullException(nameof(createView));
        }

        public void RegisterViewWithRegion(string regionName, Type viewType)
        {
            if (!_viewTypes.TryGetValue(regionName, out var types))
            {
                _viewTypes[regionName] = types = new List<Type>();
            }

            types.Add(viewType);
        }

        public IEnumerable<object> GetContents(string regionName)
        {
            return _viewTypes.TryGetValue(regionName, out var types)
                ? types.OrderBy(SortHint, StringComparer.Ordinal).Select(_createView).ToList()
                : new List<object>();
        }

        /// <summary>
        /// Makes the view of the type of that full name, through the factory.
        /// </summary>
        internal object CreateView(string viewName)
        {
            return _createView(AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => assembly.GetType(viewName)).First(type => type != null));
        }

        private static string SortHint(Type viewType)
        {
            var hint = (ViewSortHintAttribute)Attribute.GetCustomAttribute(viewType, typeof(ViewSortHintAttribute));
            return hint?.Hint ?? "\uffff";
        }
    }
}
