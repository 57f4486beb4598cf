/*
 * Shows or hides the form-template settings entry in the settings navigation according to the
 * current user's rights. The constructor points the entry at the settings view type, then
 * evaluates visibility at once. It evaluates it again whenever the user-right service reports a
 * change and on each login event.
 */
using System;
using TalraLio.Client.API;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.ViewModel;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.Module.TaskCreation.View;
using TalraLio.NetCommon;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;

namespace TalraLio.Module.TaskCreation.ViewModel
{
    public sealed class ManageFormTemplatesSettingsNavigationViewModel : SettingsNavigationViewModelBase, IManageFormTemplatesSettingsNavigationViewModel
    {
        private readonly IUserRightService _userRightService;
        private readonly ILoggerService _loggerService;

        public ManageFormTemplatesSettingsNavigationViewModel(IRegionManager regionManager,
            ISession session,
            IEventAggregator eventAggregator) : base(regionManager)
        {
            if (regionManager == null)
            {
                throw new ArgumentNullException(nameof(regionManager));
            }

            if (session == null)
            {
                throw new ArgumentNullException(nameof(session));
            }

            if (eventAggregator == null)
            {
                throw new ArgumentNullException(nameof(eventAggregator));
            }

            // The navigation target is a relative URI built from the settings view's full type
            // name.
            SettingsViewUri = new Uri(typeof(ManageFormTemplatesSettingsView).FullName, UriKind.Relative);
            _loggerService = session.GetService<ILoggerService>();
            _userRightService = session.GetService<IUserRightService>();
            _userRightService.RightsModified += this.UserRightService_RightsModified;
            eventAggregator.GetEvent<LoggedInEvent>().Subscribe(this.OnLoggedIn);
            // Evaluated here so the entry has a correct state before any right change or login
            // event arrives.
            SetVisibility();
        }

        private void UserRightService_RightsModified(object sender)
        {
            SetVisibility();
        }

        private void OnLoggedIn(LoggedInEventArgs args)
        {
            SetVisibility();
        }

        /// <summary>
        /// The entry is visible only when the user holds both the form-enabling right and the
        /// now-task creation right. If either check throws, the entry is hidden and the exception
        /// message is logged as a warning instead of propagating.
        /// </summary>
        private void SetVisibility()
        {
            try
            {
                this.IsVisible = this._userRightService.UserHasRight(PelriRo.UserRights.EnableEncoreForm)
                    && this._userRightService.UserHasRight(PelriRo.UserRights.CreateNowTask);
            }
            catch (Exception e)
            {
                this.IsVisible = false;
                this._loggerService.Warn(e.Message);
            }
        }
    }
}
