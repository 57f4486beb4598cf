// Stand-in for DevExpress.Xpf.Docking.BaseLayoutItem (DevExpress WPF docking): an item of a dock
// layout, with the group that holds it (its logical and visual parent) and its dock state. It
// shows no caption: a group shows its items, a panel its content.
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    public abstract class BaseLayoutItem : Control
    {
        protected BaseLayoutItem()
        {
            // No tab stop: focus goes to the content.
            Focusable = false;
        }

        /// <summary>
        /// The group whose Items hold this item, or null.
        /// </summary>
        public new LayoutGroup Parent => base.Parent as LayoutGroup;

        public abstract LayoutItemType ItemType { get; }

        public object Caption { get; set; }

        public bool ShowCaption { get; set; } = true;

        public bool AllowHide { get; set; } = true;

        public bool AllowClose { get; set; } = true;

        /// <summary>
        /// Whether the item is auto-hidden, that is held by an AutoHideGroup.
        /// </summary>
        public bool IsHidden => Parent is AutoHideGroup;

        /// <summary>
        /// Hidden in an auto-hide group, Expanded when docked out of one by the dock controller, else Docked.
        /// </summary>
        public DockItemState DockItemState =>
            IsHidden ? DockItemState.Hidden : ExpandedFrom != null ? DockItemState.Expanded : DockItemState.Docked;

        /// <summary>
        /// The auto-hide group the dock controller last docked this item out of: where Hide puts it back.
        /// </summary>
        internal AutoHideGroup ExpandedFrom { get; set; }
    }
}
