using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.Common.Infrastructure.Commands;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.Interfaces;

namespace TalraLio.Client.Common.Infrastructure.ViewModel
{
    /// <summary>
    /// Base of the settings window's pages: a page shows the stored values when the window opens
    /// (Refresh) and, if the user changed it, stores them when the window is saved (Save), through
    /// the save event or the page's SaveCommand, which runs only while it is active. CloseCommand
    /// tells the page that the window closed.
    /// </summary>
    public abstract class SettingsViewModelBase : BindableBase, ISettingsContentViewModel
    {
        private bool _modified;

        protected SettingsViewModelBase(IEventAggregator eventAggregator)
        {
            eventAggregator.GetEvent<RefreshSettingsEvent>().Subscribe(_ => Refresh());
            eventAggregator.GetEvent<SaveSettingsEvent>().Subscribe(SaveIfModified);
            SaveCommand = new DelegateCommand<SaveSettingsEventArgs>(SaveIfModified) { IsActive = true };
            CloseCommand = new DelegateCommand(() =>
            {
                SettingsClosed();
                Unsubscribe();
            });
        }

        public bool Modified
        {
            get { return _modified; }
            protected set
            {
                _modified = value;
                OnPropertyChanged(() => Modified);
            }
        }

        public ICommand SaveCommand { get; }

        public ICommand CloseCommand { get; }

        public IInteractionRequest NotificationRequest { get; } = new InteractionRequest<INotification>();

        public IInteractionRequest ConfirmationRequest { get; } = new InteractionRequest<IConfirmation>();

        protected virtual void Refresh()
        {
        }

        protected abstract void Save(SaveSettingsEventArgs args);

        protected virtual void SettingsClosed()
        {
        }

        protected virtual void Unsubscribe()
        {
        }

        private void SaveIfModified(SaveSettingsEventArgs args)
        {
            if (Modified)
            {
                Save(args);
            }
        }
    }
}
