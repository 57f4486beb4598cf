// Stand-in for DevExpress.Xpf.Docking.DockLayoutManager (DevExpress WPF docking): a dock layout (a
// root group and the auto-hide groups), its dock controller and the dock events. Nothing is
// rendered, so no item is expanded or dragged by the user.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Layout.Core;

namespace DevExpress.Xpf.Docking
{
    public class DockLayoutManager : Control
    {
        public DockLayoutManager()
        {
            DockController = new DockController(this);
        }

        public event EventHandler<DockItemExpandedEventArgs> DockItemExpanded;

        public event EventHandler<ItemCancelEventArgs> DockItemHiding;

        public event EventHandler<DockItemDockingEventArgs> DockItemEndDocking;

        public event EventHandler<DockOperationStartingEventArgs> DockOperationStarting;

        public event EventHandler<DockOperationCompletedEventArgs> DockOperationCompleted;

        public IDockController DockController { get; }

        public LayoutGroup LayoutRoot { get; set; }

        public ObservableCollection<AutoHideGroup> AutoHideGroups { get; } = new ObservableCollection<AutoHideGroup>();

        /// <summary>
        /// Every group and panel of the layout root and the auto-hide groups, each before its items.
        /// </summary>
        public BaseLayoutItem[] GetItems()
        {
            return new BaseLayoutItem[] { LayoutRoot }.Concat(AutoHideGroups).Where(item => item != null)
                .SelectMany(WithItems).ToArray();
        }

        internal bool OnDockItemHiding(BaseLayoutItem item)
        {
            var e = new ItemCancelEventArgs(item);
            DockItemHiding?.Invoke(this, e);
            return !e.Cancel;
        }

        internal bool OnDockItemEndDocking(BaseLayoutItem item, DockType dockType)
        {
            var e = new DockItemDockingEventArgs(item, true, dockType);
            DockItemEndDocking?.Invoke(this, e);
            return !e.Cancel;
        }

        internal bool OnDockOperationStarting(BaseLayoutItem item, DockOperation operation)
        {
            var e = new DockOperationStartingEventArgs(item, operation);
            DockOperationStarting?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnDockOperationCompleted(BaseLayoutItem item, DockOperation operation)
        {
            DockOperationCompleted?.Invoke(this, new DockOperationCompletedEventArgs(item, operation));
        }

        private static IEnumerable<BaseLayoutItem> WithItems(BaseLayoutItem item)
        {
            var items = (item as LayoutGroup)?.Items.SelectMany(WithItems) ?? Enumerable.Empty<BaseLayoutItem>();
            return new[] { item }.Concat(items);
        }
    }
}
