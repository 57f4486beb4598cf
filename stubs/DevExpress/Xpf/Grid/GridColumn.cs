// Stand-in for DevExpress.Xpf.Grid.GridColumn (DevExpress WPF grid): a column of a GridControl.
namespace DevExpress.Xpf.Grid
{
    public class GridColumn : ColumnBase
    {
    }
}
