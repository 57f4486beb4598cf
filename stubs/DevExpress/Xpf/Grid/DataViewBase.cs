// Stand-in for DevExpress.Xpf.Grid.DataViewBase (DevExpress WPF grid): the view of a grid, which
// knows the grid it shows.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class DataViewBase : Control
    {
        /// <summary>
        /// The grid whose View this is.
        /// </summary>
        public GridControl DataControl { get; internal set; }
    }
}
