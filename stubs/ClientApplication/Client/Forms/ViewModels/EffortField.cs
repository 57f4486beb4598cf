// Stand-in for the client application's EffortField: the effort estimate field: days, hours and
// minutes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class EffortField : FormField, IEffortFieldViewModel
    {
        private TimeSpan _acceptedEffort;

        public EffortField()
            : base(ControlType.EffortField)
        {
        }

        public event EventHandler EffortChanged;

        public IList<int> Days { get; } = Enumerable.Range(0, 100).ToList();

        public IList<int> Hours { get; } = Enumerable.Range(0, 24).ToList();

        public IList<int> Minutes { get; } = Enumerable.Range(0, 60).ToList();

        public int SelectedDays { get => Get<int>(); set => SetEffort(value); }

        public int SelectedHours { get => Get<int>(); set => SetEffort(value); }

        public int SelectedMinutes { get => Get<int>(); set => SetEffort(value); }

        public override bool IsDirty => GetEffort() != _acceptedEffort;

        public TimeSpan GetEffort()
        {
            return new TimeSpan(SelectedDays, SelectedHours, SelectedMinutes, 0);
        }

        public override void AcceptPendingChanges()
        {
            _acceptedEffort = GetEffort();
        }

        private void SetEffort(int value, [CallerMemberName] string name = null)
        {
            Set(value, name);
            EffortChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
