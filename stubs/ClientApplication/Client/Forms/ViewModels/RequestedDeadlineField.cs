// Stand-in for the client application's RequestedDeadlineField: the field where the requester asks
// for a deadline.
using System;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class RequestedDeadlineField : FormField, IRequestedDeadlineSelectionViewModel
    {
        public RequestedDeadlineField()
            : base(ControlType.RequestedDeadlineField)
        {
        }

        public Action<DateTime?> DateUpdated { get; set; }

        public TimeSpan EffortEstimate { get; set; }

        /// <summary>
        /// A value that reads as a date is passed to DateUpdated.
        /// </summary>
        public override string CurrentValue
        {
            get => base.CurrentValue;
            set
            {
                base.CurrentValue = value;
                DateUpdated?.Invoke(DateTime.TryParse(value, out var date) ? date : (DateTime?)null);
            }
        }
    }
}
