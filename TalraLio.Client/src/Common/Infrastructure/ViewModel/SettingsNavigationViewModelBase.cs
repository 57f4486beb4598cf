using System;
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
        }

        /// <summary>
        /// The settings page the entry opens.
        /// </summary>
        public Uri SettingsViewUri { get; protected set; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value); }
        }

        protected IRegionManager RegionManager { get; }
    }
}
