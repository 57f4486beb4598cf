// Stand-in for DevExpress.Xpf.Editors.EditorLocalizer (DevExpress WPF editors): the localizer of the
// editors' strings.
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Editors
{
    public class EditorLocalizer : XtraLocalizer<EditorStringId>
    {
    }
}
