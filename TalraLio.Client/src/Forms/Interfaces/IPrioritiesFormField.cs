using System;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.UI.DatePicker.Interfaces;
using TalraLio.Client.Common.UI.DatePicker.Validation.ValidationRules;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The priority field with its due date.
    /// </summary>
    public interface IPrioritiesFormField : IMultipleChoiceFormField<PriorityFormFieldOption>, IPriorityDeadlineField
    {
        IDatePicker DatePicker { get; }

        DateTime SelectedDateTime { get; set; }

        bool UserNeedsToSetDate { get; set; }

        TimeSpan EffortEstimate { get; set; }

        /// <summary>
        /// Set while a task is being created.
        /// </summary>
        bool IsCreate { get; set; }

        bool IsShowingCalendar { get; set; }

        bool IsShowingPopup { get; set; }

        event Action SelectedDateChanged;

        /// <summary>
        /// Puts the due date the priority gives from now and the effort estimate.
        /// </summary>
        void SetDefaultDueBy();

        DateValidationResult Validate();
    }
}
