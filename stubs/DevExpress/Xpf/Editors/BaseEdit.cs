// Stand-in for DevExpress.Xpf.Editors.BaseEdit (DevExpress WPF editors): the base of the editors.
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class BaseEdit : Control
    {
    }
}
