// Stand-in for the client application's PrioritiesField: the priority field with its due date.
using System;
using System.Collections.Generic;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.UI.DatePicker.Interfaces;
using TalraLio.Client.Common.UI.DatePicker.Validation.ValidationRules;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class PrioritiesField : MultipleChoiceField<PriorityFormFieldOption>, IPrioritiesFormField
    {
        public PrioritiesField(IDatePicker datePicker, Func<Guid, IEnumerable<PriorityFormFieldOption>> loadOptions)
            : base(ControlType.PrioritiesField, loadOptions)
        {
            DatePicker = datePicker;
        }

        public event Action SelectedDateChanged;

        public IDatePicker DatePicker { get; }

        public DateTime SelectedDateTime
        {
            get { return DatePicker.SelectedDateTime; }
            set
            {
                DatePicker.SelectedDateTime = value;
                Set(value);
                SelectedDateChanged?.Invoke();
            }
        }

        public bool UserNeedsToSetDate
        {
            get { return DatePicker.UserNeedsToSetDate; }
            set { DatePicker.UserNeedsToSetDate = value; }
        }

        public TimeSpan EffortEstimate { get; set; }

        public bool IsCreate { get; set; }

        public bool IsShowingCalendar { get; set; }

        public bool IsShowingPopup { get; set; }

        /// <summary>
        /// Due now plus the effort estimate.
        /// </summary>
        public void SetDefaultDueBy()
        {
            SelectedDateTime = DateTime.Now + EffortEstimate;
        }

        /// <summary>
        /// Blank while the user has to set a date and none is set.
        /// </summary>
        public DateValidationResult Validate()
        {
            if (UserNeedsToSetDate && SelectedDateTime == default(DateTime))
            {
                return DateValidationResult.Blank;
            }

            return SelectedDateTime != default(DateTime) && SelectedDateTime < DateTime.Now
                ? DateValidationResult.ValidDateInPast
                : DateValidationResult.Valid;
        }
    }
}
