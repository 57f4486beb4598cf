// Stand-in for DevExpress.Xpf.Grid.GridColumnCollection (DevExpress WPF grid): a grid's columns.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Xpf.Grid
{
    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
        /// <summary>
        /// The column with the given Name (x:Name), or null.
        /// </summary>
        public GridColumn GetColumnByName(string name)
        {
            return this.FirstOrDefault(column => column.Name == name);
        }
    }
}
