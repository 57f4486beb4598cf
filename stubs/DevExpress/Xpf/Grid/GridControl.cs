// Stand-in for DevExpress.Xpf.Grid.GridControl (DevExpress WPF grid): rows from ItemsSource
// addressed by row handle (their index), columns, a view and the selected row. Nothing is rendered.
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class GridControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(GridControl));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(GridControl),
                new PropertyMetadata(null, (d, e) => ((GridControl)d).SelectedItemChanged?.Invoke(d,
                    new SelectedItemChangedEventArgs(e.NewValue))));

        private DataViewBase _view;
        private int _dataUpdateLocks;

        public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;

        public event EventHandler<CopyingToClipboardEventArgs> CopyingToClipboard;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public DataViewBase View
        {
            get { return _view; }
            set
            {
                _view = value;
                if (_view != null)
                {
                    _view.DataControl = this;
                }
            }
        }

        public ColumnBase CurrentColumn { get; set; }

        public int RowCount => ItemsSource?.Cast<object>().Count() ?? 0;

        /// <summary>
        /// Data updates nest: the grid is locked until each BeginDataUpdate has its EndDataUpdate.
        /// </summary>
        public void BeginDataUpdate()
        {
            _dataUpdateLocks++;
        }

        public void EndDataUpdate()
        {
            if (_dataUpdateLocks > 0)
            {
                _dataUpdateLocks--;
            }
        }

        /// <summary>
        /// The row handle of an item, or -1 when the grid does not hold it.
        /// </summary>
        public int FindRow(object item)
        {
            var index = 0;
            foreach (var row in ItemsSource ?? Enumerable.Empty<object>())
            {
                if (Equals(row, item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// The item of a row handle, or null.
        /// </summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle < 0 ? null : ItemsSource?.Cast<object>().Skip(rowHandle).FirstOrDefault();
        }
    }
}
