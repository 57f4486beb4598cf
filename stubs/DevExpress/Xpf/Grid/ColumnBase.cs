// Stand-in for DevExpress.Xpf.Grid.ColumnBase (DevExpress WPF grid): a named column.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    public class ColumnBase : FrameworkContentElement
    {
        public string FieldName { get; set; }
    }
}
