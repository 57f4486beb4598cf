// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.INavigationAware.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A view or view model told when region navigation reaches or leaves it.
    /// </summary>
    public interface INavigationAware
    {
        void OnNavigatedTo(NavigationContext navigationContext);

        bool IsNavigationTarget(NavigationContext navigationContext);

        void OnNavigatedFrom(NavigationContext navigationContext);
    }
}
