/*
 * Non-clickable drop-down entry holding only heading text, such as the group labels that
 * ToolbarCreateViewModel adds.
 */
using System.Diagnostics.CodeAnalysis;

namespace TalraLio.Client.Module.Create.Model
{
    [ExcludeFromCodeCoverage]
    public class DropDownLabelItem : IDropDownLabelItem
    {
        public string Text { get; set; }
    }

    public interface IDropDownLabelItem
    {
        string Text { get; set; }
    }
}
