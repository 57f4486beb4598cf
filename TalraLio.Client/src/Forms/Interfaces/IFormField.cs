
namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// A field of a form.
    /// </summary>
    public interface IFormField
    {
        string FieldName { get; set; }

        string AutomationId { get; set; }

        /// <summary>
        /// The field's position on its form; -1 for a field the form does not hold.
        /// </summary>
        int ControlIndex { get; set; }

        string DefaultValue { get; set; }

        /// <summary>
        /// Puts the default value in the field when it is empty, or always when force is set.
        /// </summary>
        void SetDefaultIfNecessary(bool force);

        string CurrentValue { get; set; }

        NetCommon.Forms.ControlType Type { get; }

        bool Visible { get; set; }

        bool IsEnabled { get; set; }

        bool IsReadOnly { get; set; }

        bool IsRequired { get; set; }

        bool IsFocused { get; set; }

        /// <summary>
        /// Lets the field grow to show all of its text.
        /// </summary>
        bool IsAutoHeightEnabled { get; set; }

        /// <summary>
        /// True when the value changed since the last AcceptPendingChanges.
        /// </summary>
        bool IsDirty { get; }

        void AcceptPendingChanges();

        void Clear();
    }
}
