// Stand-in for DevExpress.Xpf.Grid.LightweightCellEditor (DevExpress WPF grid): the element that
// shows a cell.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class LightweightCellEditor : Control
    {
    }
}
