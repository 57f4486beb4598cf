namespace TalraLio.Client.Common.UI.DatePicker.Validation.ValidationRules
{
    /// <summary>
    /// The result of checking a picked date: set, not set, or set in the past.
    /// </summary>
    public enum DateValidationResult
    {
        Valid,
        Blank,
        ValidDateInPast
    }
}
