// Stand-in for the dock controller of DevExpress.Xpf.Docking.DockLayoutManager (DevExpress WPF
// docking): it moves items between the layout's groups and its auto-hide groups, raising the
// manager's events, any of which may cancel the move.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Layout.Core;

namespace DevExpress.Xpf.Docking
{
    internal class DockController : IDockController
    {
        private readonly DockLayoutManager _manager;

        internal DockController(DockLayoutManager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Docks an auto-hidden item, or an auto-hide group's items, into the layout root on the
        /// group's side. An item not auto-hidden stays where it is.
        /// </summary>
        public void Dock(BaseLayoutItem item)
        {
            var group = item as AutoHideGroup ?? item.Parent as AutoHideGroup;
            if (group != null)
            {
                Dock(item, _manager.LayoutRoot, ToDockType(group.DockType));
            }
        }

        /// <summary>
        /// Moves the item (an auto-hide group: its items) into the target group on the given side:
        /// first for Left and Top, last for Right and Bottom. A target laid out across that side
        /// turns to it, its items (when more than one) kept together in a group of their own.
        /// </summary>
        public void Dock(BaseLayoutItem item, LayoutGroup target, DockType type)
        {
            if (!_manager.OnDockOperationStarting(item, DockOperation.Dock))
            {
                return;
            }

            var orientation = type == DockType.Left || type == DockType.Right ? Orientation.Horizontal : Orientation.Vertical;
            if (target.Orientation != orientation && target.Items.Count > 1)
            {
                var kept = new LayoutGroup { Orientation = target.Orientation };
                foreach (var child in target.Items.ToList())
                {
                    target.Items.Remove(child);
                    kept.Items.Add(child);
                }

                target.Items.Add(kept);
            }

            target.Orientation = orientation;
            var items = item is AutoHideGroup group ? group.Items.ToList() : new List<BaseLayoutItem> { item };
            var index = type == DockType.Left || type == DockType.Top ? 0 : -1;
            foreach (var moved in items)
            {
                var from = moved.Parent;
                from?.Items.Remove(moved);
                moved.ExpandedFrom = from as AutoHideGroup;
                target.Items.Insert(index < 0 ? target.Items.Count : index++, moved);
            }

            _manager.OnDockOperationCompleted(item, DockOperation.Dock);
        }

        /// <summary>
        /// Hides the item into the auto-hide group it was docked out of, else the manager's first.
        /// </summary>
        public void Hide(BaseLayoutItem item)
        {
            var group = item.ExpandedFrom ?? _manager.AutoHideGroups.FirstOrDefault();
            if (group != null)
            {
                Hide(item, group);
            }
        }

        /// <summary>
        /// Moves an item that allows hiding into the auto-hide group, as a drop on the group's side
        /// (DockItemEndDocking with IsHiding), a Hide operation and a DockItemHiding.
        /// </summary>
        public void Hide(BaseLayoutItem item, AutoHideGroup target)
        {
            if (!item.AllowHide
                || !_manager.OnDockItemEndDocking(item, ToDockType(target.DockType))
                || !_manager.OnDockOperationStarting(item, DockOperation.Hide)
                || !_manager.OnDockItemHiding(item))
            {
                return;
            }

            item.Parent?.Items.Remove(item);
            target.Items.Add(item);
            _manager.OnDockOperationCompleted(item, DockOperation.Hide);
        }

        private static DockType ToDockType(Dock side)
        {
            return (DockType)Enum.Parse(typeof(DockType), side.ToString());
        }
    }
}
