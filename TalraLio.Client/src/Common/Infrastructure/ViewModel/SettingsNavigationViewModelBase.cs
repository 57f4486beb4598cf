using System;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.Regions;

namespace TalraLio.Client.Common.Infrastructure.ViewModel
{
    /// <summary>
    /// Base of the settings window's navigation entries, each opening a settings page.
    /// </summary>
    public abstract class SettingsNavigationViewModelBase : BindableBase
    {
        private bool _isVisible;

        protected SettingsNavigationViewModelBase(IRegionManager regionManager)
        {
            RegionManager = regionManager;
            NavigateCommand = new DelegateCommand(() =>
                RegionManager.RequestNavigate(SettingsRegionNames.ContentRegion, SettingsViewUri));
        }

        /// <summary>
        /// The settings page the entry opens.
        /// </summary>
        public Uri SettingsViewUri { get; protected set; }

        /// <summary>
        /// Opens the settings page in the settings window's content region.
        /// </summary>
        public ICommand NavigateCommand { get; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value); }
        }

        protected IRegionManager RegionManager { get; }
    }
}
