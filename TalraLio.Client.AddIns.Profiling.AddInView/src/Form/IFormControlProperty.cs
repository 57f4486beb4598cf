/*
 * Describes one named property value on a form control, keyed back by FormControlId.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;

    public interface IFormControlProperty
    {
        Guid Id { get; set; }

        Guid FormControlId { get; set; }

        string Value { get; set; }

        string PropertyName { get; set; }
    }
}
