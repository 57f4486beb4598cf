/*
 * Drop-down entry pairing display text with the command run when it is chosen;
 * DocumentComboBoxItemTemplateSelector matches it by this interface.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace TalraLio.Client.Module.Create.Model
{
    [ExcludeFromCodeCoverage]
    public class DropDownButtonItem : IDropDownButtonItem
    {
        public ICommand Command { get; set; }

        public string Text { get; set; }
    }

    public interface IDropDownButtonItem
    {
        ICommand Command { get; set; }
        string Text { get; set; }
    }
}
