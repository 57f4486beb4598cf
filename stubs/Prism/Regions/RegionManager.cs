// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.RegionManager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://www.codeplex.com/prism", "Microsoft.Practices.Prism.Regions")]

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Region manager that keeps view registrations in a region view registry. A content control
    /// named as a region (RegionName) shows the region's first view once it is loaded, made by the
    /// region manager set on it or on an element above it; navigating that region shows the view
    /// named in its place.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// The region manager of a view and the views below it.
        /// </summary>
        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager));

        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        private readonly IRegionViewRegistry _regionViewRegistry;
        private readonly Dictionary<string, Action<object>> _regions = new Dictionary<string, Action<object>>();

        public RegionManager(IRegionViewRegistry regionViewRegistry)
        {
            _regionViewRegistry = regionViewRegistry ?? throw new ArgumentNullException(nameof(regionViewRegistry));
        }

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            _regionViewRegistry.RegisterViewWithRegion(regionName, viewType);
            return this;
        }

        /// <summary>
        /// The view is made by the registry's factory from the type named by the source; a view
        /// model that is INavigationAware is then told.
        /// </summary>
        public void RequestNavigate(string regionName, Uri source)
        {
            var view = ((RegionViewRegistry)_regionViewRegistry).CreateView(source.OriginalString);
            _regions[regionName](view);
            ((view as FrameworkElement)?.DataContext as INavigationAware)?.OnNavigatedTo(new NavigationContext(source));
        }

        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            target.SetValue(RegionManagerProperty, value);
        }

        public static string GetRegionName(DependencyObject target)
        {
            return (string)target.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject target, string regionName)
        {
            target.SetValue(RegionNameProperty, regionName);
        }

        private static void OnRegionNameChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
        {
            if (target is ContentControl region)
            {
                region.Loaded += (sender, loaded) =>
                {
                    for (var element = (DependencyObject)region; element != null && region.Content == null;
                         element = LogicalTreeHelper.GetParent(element) ?? (element is Visual visual ? VisualTreeHelper.GetParent(visual) : null))
                    {
                        if (element.GetValue(RegionManagerProperty) is RegionManager manager)
                        {
                            manager._regions[GetRegionName(region)] = view => region.Content = view;
                            region.Content = manager._regionViewRegistry.GetContents(GetRegionName(region)).FirstOrDefault();
                        }
                    }
                };
            }
        }
    }
}
