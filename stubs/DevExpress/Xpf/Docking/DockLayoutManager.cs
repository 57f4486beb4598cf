// Stand-in for DevExpress.Xpf.Docking.DockLayoutManager (DevExpress WPF docking): a dock layout (a
// root group and the auto-hide groups), its dock controller and the dock events. The root group and
// the auto-hide groups are its logical children; it shows the root group across its whole area. The
// auto-hide groups are not shown, so no item is expanded or dragged by the user.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Layout.Core;

namespace DevExpress.Xpf.Docking
{
    public class DockLayoutManager : Control
    {
        private LayoutGroup _layoutRoot;

        public DockLayoutManager()
        {
            // No tab stop: focus goes to the content.
            Focusable = false;
            DockController = new DockController(this);
            AutoHideGroups = new BaseLayoutItemCollection<AutoHideGroup>(AddLogicalChild, RemoveLogicalChild);
        }

        public event EventHandler<DockItemExpandedEventArgs> DockItemExpanded;

        public event EventHandler<ItemCancelEventArgs> DockItemHiding;

        public event EventHandler<DockItemDockingEventArgs> DockItemEndDocking;

        public event EventHandler<DockOperationStartingEventArgs> DockOperationStarting;

        public event EventHandler<DockOperationCompletedEventArgs> DockOperationCompleted;

        public IDockController DockController { get; }

        public LayoutGroup LayoutRoot
        {
            get => _layoutRoot;
            set
            {
                RemoveLogicalChild(_layoutRoot);
                RemoveVisualChild(_layoutRoot);
                _layoutRoot = value;
                AddLogicalChild(value);
                AddVisualChild(value);
                InvalidateMeasure();
            }
        }

        public ObservableCollection<AutoHideGroup> AutoHideGroups { get; }

        protected override IEnumerator LogicalChildren => Groups.GetEnumerator();

        // Control's own measure and arrange give the one visual child the whole area.
        protected override int VisualChildrenCount => LayoutRoot == null ? 0 : 1;

        protected override Visual GetVisualChild(int index) => LayoutRoot;

        private IEnumerable<BaseLayoutItem> Groups =>
            new BaseLayoutItem[] { LayoutRoot }.Concat(AutoHideGroups).Where(item => item != null);

        /// <summary>
        /// Every group and panel of the layout root and the auto-hide groups, each before its items.
        /// </summary>
        public BaseLayoutItem[] GetItems()
        {
            return Groups.SelectMany(WithItems).ToArray();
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
