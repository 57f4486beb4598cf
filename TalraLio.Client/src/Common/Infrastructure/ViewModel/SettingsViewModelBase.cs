using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.Common.Infrastructure.Commands;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.Interfaces;

namespace TalraLio.Client.Common.Infrastructure.ViewModel
{
    /// <summary>
    /// Base of the settings window's pages: a page shows the stored values when the window opens
    /// (Refresh) and, if the user changed it, stores them when the window is saved (Save).
    /// </summary>
    public abstract class SettingsViewModelBase : BindableBase, ISettingsContentViewModel
    {
        private bool _modified;

        protected SettingsViewModelBase(IEventAggregator eventAggregator)
        {
            eventAggregator.GetEvent<RefreshSettingsEvent>().Subscribe(_ => Refresh());
            eventAggregator.GetEvent<SaveSettingsEvent>().Subscribe(args =>
            {
                if (Modified)
                {
                    Save(args);
                }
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

        protected abstract void Refresh();

        protected abstract void Save(SaveSettingsEventArgs args);
    }
}
